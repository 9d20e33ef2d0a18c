/*
 * Carries the outcome of a clan invitation reply: the signed result is written before clanId and
 * accept, and getData must read them in that same order after the header.
 */
namespace FishStructs
{
    public class protoInviteJoinClanOperResponse : MsgHead
    {
        public int result;
        public uint clanId;
        public uint accept;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(clanId);
            ba.write(accept);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            {
                getHeader(ba);
                ba.read(ref result);
                ba.read(ref clanId);
                ba.read(ref accept);
            }
        }
    }
}
