/*
 * Encodes a reply to a clan invitation: packData writes the header, then clanId, uin and accept,
 * then the tail, and getData reads the header and those three values back in the same order.
 */
namespace FishStructs
{
    public class protoInviteJoinClanOperRequest : MsgHead
    {
        public uint clanId;
        public uint uin;
        public uint accept;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(clanId);
            ba.write(uin);
            ba.write(accept);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            {
                getHeader(ba);
                ba.read(ref clanId);
                ba.read(ref uin);
                ba.read(ref accept);
            }
        }
    }
}
