/*
 * Response message with an unsigned result and a reward id. The byte-array constructor fills both
 * through getData, which reads them after the header in the order packData writes them.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GetLivenessGiftRespone : MsgHead
    {
        public GetLivenessGiftRespone() { }
        public GetLivenessGiftRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
        public uint reward_id;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(result);
                ba.write(reward_id);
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
                // result must be read before reward_id, matching the write order in packData.
                ba.read(ref result);
                ba.read(ref reward_id);
                return;
            }
        }
    }
}
