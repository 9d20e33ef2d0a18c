/*
 * Carries a list of AuctionItemInfo records as one message and turns it into bytes and back
 * through a ByteArray. packData writes the inherited header, then a uint count, then eleven fields
 * for each record, then the tail. getData reads the header and the count, then the same eleven
 * fields in the same order, adding one new record per pass. The field order must stay identical in
 * both methods, or every value after the first mismatch lands in the wrong member.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// 竞拍商品信息
    /// </summary>
    public class protoRspAuctionItemInfo : MsgHead
    {
        public protoRspAuctionItemInfo() { }
        /// <summary>
        /// Field initializers run before this body, so auctionItemInfo already exists when getData
        /// starts appending to it.
        /// </summary>
        public protoRspAuctionItemInfo(byte[] data) { getData(new ByteArray(data)); }

        public List<AuctionItemInfo> auctionItemInfo = new List<AuctionItemInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            uint _auctionItemInfo_size = 0u;
            packHeader(ba);
            // The count is cast from Count to uint and written ahead of the records; with an empty
            // list, only a zero count sits between header and tail.
            _auctionItemInfo_size = (uint)auctionItemInfo.Count;
            ba.write(_auctionItemInfo_size);
            foreach (AuctionItemInfo _auctionItemInfo in auctionItemInfo)
            {
                ba.write(_auctionItemInfo.index);
                ba.write(_auctionItemInfo.itemId);
                ba.write(_auctionItemInfo.periods);
                ba.write(_auctionItemInfo.totalShare);
                ba.write(_auctionItemInfo.singleShare);
                ba.write(_auctionItemInfo.currencyType);
                ba.write(_auctionItemInfo.price);
                ba.write(_auctionItemInfo.currentShare);
                ba.write(_auctionItemInfo.userShare);
                ba.write(_auctionItemInfo.status);
                ba.write(_auctionItemInfo.countDown);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            uint _auctionItemInfo_size = 0u;
            uint _auctionItemInfo_i = 0u;
            AuctionItemInfo __auctionItemInfo;
            getHeader(ba);
            // Records are appended to whatever the list already holds, so calling getData twice on
            // one instance keeps both sets.
            ba.read(ref _auctionItemInfo_size);
            for (_auctionItemInfo_i = 0u; _auctionItemInfo_i < _auctionItemInfo_size; ++_auctionItemInfo_i)
            {
                __auctionItemInfo = new AuctionItemInfo();
                ba.read(ref __auctionItemInfo.index);
                ba.read(ref __auctionItemInfo.itemId);
                ba.read(ref __auctionItemInfo.periods);
                ba.read(ref __auctionItemInfo.totalShare);
                ba.read(ref __auctionItemInfo.singleShare);
                ba.read(ref __auctionItemInfo.currencyType);
                ba.read(ref __auctionItemInfo.price);
                ba.read(ref __auctionItemInfo.currentShare);
                ba.read(ref __auctionItemInfo.userShare);
                ba.read(ref __auctionItemInfo.status);
                ba.read(ref __auctionItemInfo.countDown);
                auctionItemInfo.Add(__auctionItemInfo);
            }
        }
    }
}
