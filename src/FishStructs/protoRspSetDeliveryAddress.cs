
namespace FishStructs
{
    public class protoRspSetDeliveryAddress : MsgHead
    {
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
