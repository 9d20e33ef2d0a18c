/*
 * Carries an item id, a period number and a share count as one request message. packData writes
 * the header, the three fields and then the tail, and getData reads the header and the same fields
 * in the same order.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqAuctionShare : MsgHead
    {
        /// <summary>
        /// Every new instance is tagged with the auction-share request type before any packing
        /// happens.
        /// </summary>
        public protoReqAuctionShare() { protocol_id = (uint)MsgType.AUCTION_SHARE_REQUEST; }
        public uint itemId;

        public uint periods;

        public uint shareCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // The reads must stay in the same order as the writes in packData, or later fields
            // pick up the wrong bytes.
            ba.read(ref itemId);
            ba.read(ref periods);
            ba.read(ref shareCount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(itemId);
            ba.write(periods);
            ba.write(shareCount);
            packTail(ba);
        }
    }
}
