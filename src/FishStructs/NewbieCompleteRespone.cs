/*
 * Serializes a message carrying one uin: packData writes the header, the uin, then the tail, and
 * getData reads the header and uin back in that order.
 */
namespace FishStructs
{
    public class NewbieCompleteRespone : MsgHead
    {
        public uint uin;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
