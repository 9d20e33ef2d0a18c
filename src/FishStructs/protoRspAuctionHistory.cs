/*
 * Encodes and decodes a list of auction result records as a count followed by that many records of
 * ten fields each. The byte-array constructor decodes at once, while the empty constructor leaves
 * the list empty for filling and packing.
 */
namespace FishStructs
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class protoRspAuctionHistory : MsgHead
    {
        public protoRspAuctionHistory() { }
        /// <summary>
        /// Parsing happens here, so a new instance built from bytes already holds the decoded list.
        /// </summary>
        public protoRspAuctionHistory(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// getData appends to this list without clearing it, so a second getData call on the same
        /// instance adds more entries.
        /// </summary>
        public List<AuctionPublishInfo> auctionPublishInfo = new List<AuctionPublishInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0u;
            // The count prefix sets how many records follow; a count of zero leaves the list
            // untouched.
            ba.read(ref count);
            for (uint i = 0u; i < count; i++)
            {
                AuctionPublishInfo info = new AuctionPublishInfo();
                // Each record's ten fields are read in the same order packData writes them, from
                // index through countDown.
                ba.read(ref info.index);
                ba.read(ref info.itemId);
                ba.read(ref info.periods);
                ba.read(ref info.totalShare);
                ba.read(ref info.userShare);
                ba.read(ref info.winnerShare);
                ba.read(ref info.winnerName);
                ba.read(ref info.publishTime);
                ba.read(ref info.bWin);
                ba.read(ref info.countDown);
                auctionPublishInfo.Add(info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The list size becomes the count prefix; for example, with two records the buffer
            // holds 2 and then twenty field values before the tail.
            uint count = (uint)auctionPublishInfo.Count;
            ba.write(count);
            foreach (AuctionPublishInfo current in auctionPublishInfo)
            {
                ba.write(current.index);
                ba.write(current.itemId);
                ba.write(current.periods);
                ba.write(current.totalShare);
                ba.write(current.userShare);
                ba.write(current.winnerShare);
                ba.write(current.winnerName);
                ba.write(current.publishTime);
                ba.write(current.bWin);
                ba.write(current.countDown);
            }
            packTail(ba);
        }
    }
}
