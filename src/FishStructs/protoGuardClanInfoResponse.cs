/*
 * Moves a signed result plus two unsigned values between this message and a ByteArray: packData
 * writes header, fields, then tail, while getData reads header, then the fields in the same order.
 */
namespace FishStructs
{
    public class protoGuardClanInfoResponse : MsgHead
    {
        public int result;
        public uint vitality;
        public uint duration;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(vitality);
            ba.write(duration);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref vitality);
            ba.read(ref duration);
        }
    }
}
