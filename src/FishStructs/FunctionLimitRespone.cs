/*
 * Response message carrying one signed status value, written between header and tail and read
 * after the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FunctionLimitRespone : MsgHead
    {
        public int status;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(status);
                packTail(ba);
                // The loop body runs once; break here ends the method just as return does
                // elsewhere.
                break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                getHeader(ba);
                ba.read(ref status);
                return;
            }
        }
    }
}
