/*
 * Lottery-draw request that presets protocol_id to LOTTERY_DRAW_REQUEST and serialises uin and
 * actiId between the MsgHead header and tail.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLotteryDrawRequest : MsgHead
    {
        /// <summary>
        /// There is no byte[] constructor here, so decoding goes through getData on an existing
        /// ByteArray.
        /// </summary>
        public protoLotteryDrawRequest() { protocol_id = (uint)MsgType.LOTTERY_DRAW_REQUEST; }
        public uint uin;
        public uint actiId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(actiId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref actiId);
        }
    }
}
