/*
 * Reply whose only body field is a signed int result, written between the MsgHead header and tail
 * and read back right after the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLimitIdInfoRespone : MsgHead
    {
        public int result;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }
    }
}
