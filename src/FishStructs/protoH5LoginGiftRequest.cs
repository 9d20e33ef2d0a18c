/*
 * Sends two unsigned values, uin then giftId, framed by header and tail. getData must read them in
 * that same order, since only the bare values are written.
 */
namespace FishStructs
{
    public class protoH5LoginGiftRequest : MsgHead
    {
        public uint uin;
        public uint giftId;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(giftId);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref giftId);
        }
    }
}
