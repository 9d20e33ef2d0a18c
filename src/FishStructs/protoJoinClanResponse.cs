/*
 * Join-clan reply pairing a signed result with the clanId, serialised through packHeader and
 * packTail from MsgHead.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoJoinClanResponse : MsgHead
    {
        public int result;
        public uint clanId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // result comes before clanId on the wire; changing the order in only one of the two
            // methods would misplace both values.
            ba.write(result);
            ba.write(clanId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref clanId);
        }
    }
}
