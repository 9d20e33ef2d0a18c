/*
 * Moves a list of the same ten-field AuctionPublishInfo records used by
 * protoRspAuctionLastPublish, plus one trailing uint type, between this object and a ByteArray.
 * packData writes the header, the count, the records, type, then the tail; getData reads them back
 * in the same order. Because type follows a list of variable length, where it sits in the bytes
 * depends on the record count.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// 竞拍公告
    /// </summary>
    public class protoRspAuctionPublish : MsgHead
    {
        public protoRspAuctionPublish() { }
        public protoRspAuctionPublish(byte[] data) { getData(new ByteArray(data)); }

        public List<AuctionPublishInfo> auctionPublishInfo = new List<AuctionPublishInfo>();
        /// <summary>
        /// Sent after every record, so a reader reaches it only after consuming all counted
        /// records.
        /// </summary>
        public uint type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            uint _auctionPublishInfo_size = 0u;
            packHeader(ba);
            _auctionPublishInfo_size = (uint)auctionPublishInfo.Count;
            ba.write(_auctionPublishInfo_size);
            foreach (AuctionPublishInfo _auctionPublishInfo in auctionPublishInfo)
            {
                ba.write(_auctionPublishInfo.index);
                ba.write(_auctionPublishInfo.itemId);
                ba.write(_auctionPublishInfo.periods);
                ba.write(_auctionPublishInfo.totalShare);
                ba.write(_auctionPublishInfo.userShare);
                ba.write(_auctionPublishInfo.winnerShare);
                ba.write(_auctionPublishInfo.winnerName);
                ba.write(_auctionPublishInfo.publishTime);
                ba.write(_auctionPublishInfo.bWin);
                ba.write(_auctionPublishInfo.countDown);
            }
            // Written after the loop; moving it before the count would shift every later read in
            // getData unless both methods change together.
            ba.write(type);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            uint _auctionPublishInfo_size = 0u;
            uint _auctionPublishInfo_i = 0u;
            AuctionPublishInfo __auctionPublishInfo;
            getHeader(ba);
            ba.read(ref _auctionPublishInfo_size);
            for (_auctionPublishInfo_i = 0u; _auctionPublishInfo_i < _auctionPublishInfo_size; ++_auctionPublishInfo_i)
            {
                __auctionPublishInfo = new AuctionPublishInfo();
                ba.read(ref __auctionPublishInfo.index);
                ba.read(ref __auctionPublishInfo.itemId);
                ba.read(ref __auctionPublishInfo.periods);
                ba.read(ref __auctionPublishInfo.totalShare);
                ba.read(ref __auctionPublishInfo.userShare);
                ba.read(ref __auctionPublishInfo.winnerShare);
                ba.read(ref __auctionPublishInfo.winnerName);
                ba.read(ref __auctionPublishInfo.publishTime);
                ba.read(ref __auctionPublishInfo.bWin);
                ba.read(ref __auctionPublishInfo.countDown);
                auctionPublishInfo.Add(__auctionPublishInfo);
            }
            // Read last, to match packData, once all counted records have been consumed.
            ba.read(ref type);
        }
    }
}
