/*
 * Moves a uint result followed by a list of seven-field AuctionShareNotify records between this
 * object and a ByteArray. packData writes the header, result, a uint count, the records, then the
 * tail; getData reads them back in the same order. With result R and one record, the bytes hold
 * the header, R, the count 1, seven field values, then the tail.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// 竞拍结果
    /// </summary>
    public class protoRspAuctionShare : MsgHead
    {
        public protoRspAuctionShare() { }
        public protoRspAuctionShare(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// result is the first value after the header in both methods, ahead of the list count.
        /// </summary>
        public uint result;
        public List<AuctionShareNotify> auctionShareNotify = new List<AuctionShareNotify>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            uint _auctionShareNotify_size = 0u;
            packHeader(ba);
            ba.write(result);
            // An empty list still writes result and a zero count, so the reader always finds both.
            _auctionShareNotify_size = (uint)auctionShareNotify.Count;
            ba.write(_auctionShareNotify_size);
            foreach (AuctionShareNotify _auctionShareNotify in auctionShareNotify)
            {
                ba.write(_auctionShareNotify.index);
                ba.write(_auctionShareNotify.itemId);
                ba.write(_auctionShareNotify.periods);
                ba.write(_auctionShareNotify.currentShare);
                ba.write(_auctionShareNotify.userShare);
                ba.write(_auctionShareNotify.status);
                ba.write(_auctionShareNotify.countDown);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            uint _auctionShareNotify_size = 0u;
            uint _auctionShareNotify_i = 0u;
            AuctionShareNotify __auctionShareNotify;
            getHeader(ba);
            // This must come before the count read; otherwise the result value would be taken as
            // the number of records.
            ba.read(ref result);
            ba.read(ref _auctionShareNotify_size);
            for (_auctionShareNotify_i = 0u; _auctionShareNotify_i < _auctionShareNotify_size; ++_auctionShareNotify_i)
            {
                __auctionShareNotify = new AuctionShareNotify();
                ba.read(ref __auctionShareNotify.index);
                ba.read(ref __auctionShareNotify.itemId);
                ba.read(ref __auctionShareNotify.periods);
                ba.read(ref __auctionShareNotify.currentShare);
                ba.read(ref __auctionShareNotify.userShare);
                ba.read(ref __auctionShareNotify.status);
                ba.read(ref __auctionShareNotify.countDown);
                auctionShareNotify.Add(__auctionShareNotify);
            }
        }
    }
}
