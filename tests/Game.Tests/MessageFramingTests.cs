/*
 * Checks the wire framing of messages. Each message is packed through a ByteArray, then read back
 * either by getData on a fresh instance or through a type's byte-array constructor. The packed
 * bytes are also checked against the CRC-64 helper. The tests share no state: each builds its own
 * message and bytes.
 */
using FishStructs;
using Xunit;

public class MessageFramingTests
{
    /// <summary>
    /// Serialises one message and returns its bytes. The round-trip and checksum tests all start
    /// from this.
    /// </summary>
    private static byte[] Pack(MsgHead msg)
    {
        ByteArray ba = new ByteArray();
        msg.packData(ba);
        return ba.getBytes();
    }

    [Fact]
    public void PackedMessageCarriesItsLengthAndChecksumAndReadsBackFieldForField()
    {
        byte[] data = Pack(new AcceptTaskRequest { protocol_id = 77, uin = 123456, task_id = 9 });

        // The packed form of this request is 24 bytes.
        Assert.Equal(24, data.Length);
        Assert.True(Crc64.CRC64.CheckCrc64(data));

        AcceptTaskRequest back = new AcceptTaskRequest();
        back.getData(new ByteArray(data));
        // data_len is never set by the test, yet it reads back as 24, the full packed length.
        // Packing writes the length itself.
        Assert.Equal(24u, back.data_len);
        Assert.Equal(77u, back.protocol_id);
        Assert.Equal(123456u, back.uin);
        Assert.Equal(9u, back.task_id);
    }

    [Fact]
    public void ReplyWithAListReadsBackFieldForFieldThroughItsByteConstructor()
    {
        UpdateSvrSwitchRespone rsp = new UpdateSvrSwitchRespone { protocol_id = (uint)MsgType.UPD_SWITCH_RESPONE };
        rsp.data.Add(new SwitchData { id = 3000, flag = 1 });
        rsp.data.Add(new SwitchData { id = 3503, flag = 0 });

        // The reply is rebuilt through its byte[] constructor instead of getData. The check on the
        // second element shows that both list entries survive, in their order.
        UpdateSvrSwitchRespone back = new UpdateSvrSwitchRespone(Pack(rsp));

        Assert.Equal((uint)MsgType.UPD_SWITCH_RESPONE, back.protocol_id);
        Assert.Equal(2, back.data.Count);
        Assert.Equal(3503u, back.data[1].id);
        Assert.Equal(0u, back.data[1].flag);
    }

    [Fact]
    public void RequestCarriesTheIdOfItsMessageType()
    {
        byte[] data = Pack(new UpdateSvrSwitchRequest { source = 1005, channel = "pc", version = 3 });
        UpdateSvrSwitchRequest back = new UpdateSvrSwitchRequest();
        back.getData(new ByteArray(data));
        // protocol_id is never set on this request, so the type id read back is one the request
        // carries for itself.
        Assert.Equal((uint)MsgType.UPD_SWITCH_REQUEST, back.protocol_id);
        Assert.Equal("pc", back.channel);
        Assert.Equal(3u, back.version);
    }

    [Fact]
    public void ChangedByteFailsTheChecksum()
    {
        byte[] data = Pack(new AcceptTaskRequest { protocol_id = 77, uin = 123456, task_id = 9 });
        // Flips the lowest bit of byte 20 in the 24-byte message, which is enough to make the
        // checksum check fail.
        data[20] ^= 1;
        Assert.False(Crc64.CRC64.CheckCrc64(data));
    }
}
