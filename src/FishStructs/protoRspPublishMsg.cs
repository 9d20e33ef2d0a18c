
/*
 * A response carrying only an unsigned result, packed after the header and before the tail;
 * constructing from byte[] decodes it immediately.
 */
namespace FishStructs
{
    public class protoRspPublishMsg : MsgHead
    {
        public protoRspPublishMsg() { }
        public protoRspPublishMsg(byte[] data) { getData(new ByteArray(data)); }

        public uint result;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }
    }
}
