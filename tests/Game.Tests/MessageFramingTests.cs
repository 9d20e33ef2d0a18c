using FishStructs;
using Xunit;

public class MessageFramingTests
{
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

        Assert.Equal(24, data.Length);
        Assert.True(Crc64.CRC64.CheckCrc64(data));

        AcceptTaskRequest back = new AcceptTaskRequest();
        back.getData(new ByteArray(data));
        Assert.Equal(24u, back.data_len);
        Assert.Equal(77u, back.protocol_id);
        Assert.Equal(123456u, back.uin);
        Assert.Equal(9u, back.task_id);
    }

    [Fact]
    public void ChangedByteFailsTheChecksum()
    {
        byte[] data = Pack(new AcceptTaskRequest { protocol_id = 77, uin = 123456, task_id = 9 });
        data[20] ^= 1;
        Assert.False(Crc64.CRC64.CheckCrc64(data));
    }
}
