/*
 * Moves a list of AuctionShareNotify records, each with seven fields, between this object and a
 * ByteArray. packData writes the header, a uint count, the records, then the tail; getData reads
 * the header, the count and the records in the same order. The record layout matches the list part
 * of protoRspAuctionShare, which adds only a leading result value.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// 进行中的竞拍
    /// </summary>
    public class protoRspAuctionOnGoing : MsgHead
    {
        public protoRspAuctionOnGoing() { }
        public protoRspAuctionOnGoing(byte[] data) { getData(new ByteArray(data)); }

        public List<AuctionShareNotify> auctionShareNotify = new List<AuctionShareNotify>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            uint _auctionShareNotify_size = 0u;
            packHeader(ba);
            _auctionShareNotify_size = (uint)auctionShareNotify.Count;
            ba.write(_auctionShareNotify_size);
            // Each record adds seven field writes, so two records give a count of 2 followed by
            // fourteen values.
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
            ba.read(ref _auctionShareNotify_size);
            for (_auctionShareNotify_i = 0u; _auctionShareNotify_i < _auctionShareNotify_size; ++_auctionShareNotify_i)
            {
                // A new record is made on every pass before its fields are filled by ref, so
                // entries added earlier are not overwritten.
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
