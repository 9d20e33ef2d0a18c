/*
 * Join-clan request holding uin and clanId, packed between the MsgHead header and tail and parsed
 * back in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoJoinClanRequest : MsgHead
    {
        public uint uin;
        public uint clanId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // The header must be consumed first so that uin is read from the right offset.
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
        }
    }
}
