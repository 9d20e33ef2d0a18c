/*
 * Moves a list of AuctionPublishInfo records, each with ten fields including winnerName,
 * publishTime and bWin, between this object and a ByteArray. packData writes the header, a uint
 * count, the records field by field, then the tail; getData reads the header, the count and the
 * records in that same order. With three records, packData writes the header, the value 3, thirty
 * field values, then the tail, and getData reads the 3 back and builds three new records.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// 上期竞拍公告
    /// </summary>
    public class protoRspAuctionLastPublish : MsgHead
    {
        public protoRspAuctionLastPublish() { }
        /// <summary>
        /// Wraps the bytes in a new ByteArray and fills this instance during construction; the list
        /// initializer has already run, so getData can append.
        /// </summary>
        public protoRspAuctionLastPublish(byte[] data) { getData(new ByteArray(data)); }

        public List<AuctionPublishInfo> auctionPublishInfo = new List<AuctionPublishInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            uint _auctionPublishInfo_size = 0u;
            packHeader(ba);
            _auctionPublishInfo_size = (uint)auctionPublishInfo.Count;
            ba.write(_auctionPublishInfo_size);
            // The field order inside this loop is the layout getData expects; adding or reordering
            // a field means changing both loops together.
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
            // The loop bound is the count read from the bytes, not the list size, so the number of
            // records built comes entirely from the received data.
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
        }
    }
}
