/*
 * Request message holding one uin, packed between header and tail and read back after the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GetFreeChatCountRequest : MsgHead
    {
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(uin);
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
                ba.read(ref uin);
                return;
            }
        }
    }
}
