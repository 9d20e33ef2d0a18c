/*
 * Message holding a single unsigned error_code, packed between header and tail and read back after
 * the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GameSvrStopRequest : MsgHead
    {
        /// <summary>
        /// No constructor sets protocol_id here, so it keeps whatever MsgHead gives it.
        /// </summary>
        public uint error_code;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(error_code);
                packTail(ba);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                getHeader(ba);
                ba.read(ref error_code);
                return;
            }
        }
    }
}
