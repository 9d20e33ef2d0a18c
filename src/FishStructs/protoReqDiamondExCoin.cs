/*
 * Wraps one unsigned diamond amount in a message tagged as a diamond-to-coin request. packData
 * writes header, amount and tail.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqDiamondExCoin : MsgHead
    {
        public protoReqDiamondExCoin() { protocol_id = (uint)MsgType.DIAMOND_EX_COIN_REQUEST; }
        public uint diamond;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Only the header and amount are read back; getData has no step matching packTail.
            ba.read(ref diamond);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(diamond);
            packTail(ba);
        }
    }
}
