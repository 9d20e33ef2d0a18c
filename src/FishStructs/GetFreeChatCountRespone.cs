/*
 * Response message holding one unsigned number, packed between header and tail and read back after
 * the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GetFreeChatCountRespone : MsgHead
    {
        public uint number;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(number);
                packTail(ba);
                // The loop body runs once; break ends the method just as return does in getData.
                break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                getHeader(ba);
                ba.read(ref number);
                return;
            }
        }
    }
}
