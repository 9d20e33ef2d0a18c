/*
 * Holds only a signed result code, which packData writes between the header and tail and getData
 * reads right after the header.
 */
namespace FishStructs
{
    public class protoInviteJoinClanResponse : MsgHead
    {
        public int result;

        public override void packData(ByteArray ba)
        {

            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            {
                getHeader(ba);
                ba.read(ref result);
            }
        }
    }
}
