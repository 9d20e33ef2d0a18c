/*
 * Reply pairing a signed result with the giftId it concerns. Both packData and getData handle
 * result before giftId, so reordering either side breaks the other.
 */
namespace FishStructs
{
    public class protoH5LoginGiftResponse : MsgHead
    {
        public int result;
        public uint giftId;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(giftId);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref giftId);
        }
    }
}
