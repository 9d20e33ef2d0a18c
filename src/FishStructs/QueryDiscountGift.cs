/*
 * Declares request and response messages for querying discount gifts. Each packs itself into a
 * ByteArray through packData and rebuilds itself through getData. Every packData writes the shared
 * header, then the body fields, then the tail, and every getData reads the header and then the
 * body in the same order, so the two methods of a class must change together. A gift list travels
 * as a UInt32 count followed by six fields per DiscountGift. The Ex response carries two such
 * lists plus a trailing byte.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
    public class QueryDiscountGiftExRequest : MsgHead
    {
        /// <summary>
        /// Sets protocol_id at construction, so a packed header carries this message type without
        /// the caller setting it.
        /// </summary>
        public QueryDiscountGiftExRequest() { protocol_id = (uint)MsgType.QUERY_DISCOUNTGIFTEX_REQUEST; }
        public UInt32 uin;

        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            // The body is only the uin, written after the header; getData reads it back from the
            // same position.
            ba.write(uin);
#endregion
            
            //Tail
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            ba.read(ref uin);
#endregion
        }

    }

    public class QueryDiscountGiftExRespone : MsgHead
    {
        public QueryDiscountGiftExRespone() { }
        /// <summary>
        /// Decodes the given bytes at once, so the object is filled when the constructor returns.
        /// </summary>
        public QueryDiscountGiftExRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Both lists start empty and getData appends to them, so decoding twice into one object
        /// would stack the entries.
        /// </summary>
        public List<DiscountGift> gift_list = new List<DiscountGift>();
        public List<DiscountGift> gift_next = new List<DiscountGift>();
        public byte activity;

        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            // The count goes first so the reader knows how many six-field records follow; for
            // example, two gifts give a count of 2 and then twelve field writes.
            UInt32 gift_list_sum = (UInt32)gift_list.Count;
            ba.write( gift_list_sum );
            foreach( DiscountGift forVar in gift_list )
            {
            ba.write(forVar.recharge_id);
            ba.write(forVar.price);
            ba.write(forVar.num);
            ba.write(forVar.reward);
            ba.write(forVar.addreward);
            ba.write(forVar.pos);
            }
            // The second list comes straight after the first list's records, with its own count
            // prefix.
            UInt32 gift_next_sum = (UInt32)gift_next.Count;
            ba.write( gift_next_sum );
            foreach( DiscountGift forVar in gift_next )
            {
            ba.write(forVar.recharge_id);
            ba.write(forVar.price);
            ba.write(forVar.num);
            ba.write(forVar.reward);
            ba.write(forVar.addreward);
            ba.write(forVar.pos);
            }
            // activity is last in the body, after both lists, and getData reads it last too.
            ba.write(activity);
#endregion
            
            //Tail
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            UInt32 gift_list_sum = 0, forVar_0;
            DiscountGift forVar;
            ba.read(ref gift_list_sum);
            forVar_0 = 0;
            for( ; ; )
            {
               // The bound is checked before the counter rises, so a count of 0 adds nothing and a
               // count of 3 runs for counter values 0, 1 and 2.
               if( forVar_0 >= gift_list_sum ) break;
               forVar_0++;
            // A new object for each record keeps every list entry separate, and its fields are
            // read in the order packData wrote them.
            forVar = new DiscountGift();
            ba.read(ref forVar.recharge_id);
            ba.read(ref forVar.price);
            ba.read(ref forVar.num);
            ba.read(ref forVar.reward);
            ba.read(ref forVar.addreward);
            ba.read(ref forVar.pos);
            gift_list.Add(forVar);
            }
            UInt32 gift_next_sum = 0, forVar_1;
            DiscountGift forVar1;
            ba.read(ref gift_next_sum);
            forVar_1 = 0;
            for( ; ; )
            {
               if( forVar_1 >= gift_next_sum ) break;
               forVar_1++;
            forVar1 = new DiscountGift();
            ba.read(ref forVar1.recharge_id);
            ba.read(ref forVar1.price);
            ba.read(ref forVar1.num);
            ba.read(ref forVar1.reward);
            ba.read(ref forVar1.addreward);
            ba.read(ref forVar1.pos);
            gift_next.Add(forVar1);
            }
            ba.read(ref activity);
#endregion
        }

    }

    public class QueryDiscountGiftRequest : MsgHead
    {
        public UInt32 uin;

        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            ba.write(uin);
#endregion
            
            //Tail
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            ba.read(ref uin);
#endregion
        }

    }

    public class QueryDiscountGiftRespone : MsgHead
    {
        public List<DiscountGift> gift_list = new List<DiscountGift>();

        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            // Uses the same count-then-records layout as the Ex response's first list, but with no
            // second list or trailing byte.
            UInt32 gift_list_sum = (UInt32)gift_list.Count;
            ba.write( gift_list_sum );
            foreach( DiscountGift forVar in gift_list )
            {
            ba.write(forVar.recharge_id);
            ba.write(forVar.price);
            ba.write(forVar.num);
            ba.write(forVar.reward);
            ba.write(forVar.addreward);
            ba.write(forVar.pos);
            }
#endregion
            
            //Tail
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            UInt32 gift_list_sum = 0, forVar_0;
            DiscountGift forVar;
            ba.read(ref gift_list_sum);
            forVar_0 = 0;
            for( ; ; )
            {
               if( forVar_0 >= gift_list_sum ) break;
               forVar_0++;
            forVar = new DiscountGift();
            ba.read(ref forVar.recharge_id);
            ba.read(ref forVar.price);
            ba.read(ref forVar.num);
            ba.read(ref forVar.reward);
            ba.read(ref forVar.addreward);
            ba.read(ref forVar.pos);
            gift_list.Add(forVar);
            }
#endregion
        }
    }
}
