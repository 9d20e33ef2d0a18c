/*
 * Declares the request and response for an item description query; each packs header, body fields,
 * then tail, and reads header then body in the same order.
 */
using System;

namespace FishStructs
{
    public class QueryItemDescRequest : MsgHead
    {
        public UInt32       uin;
	    public UInt32       itemTypeId;
        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            ba.write( uin );
            // itemTypeId follows uin and getData reads them in that order, so swapping either side
            // would mix up the two UInt32 values.
            ba.write( itemTypeId );
#endregion
            //Tail
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            ba.read( ref uin );
            ba.read( ref itemTypeId );
#endregion
        }
    }

    public class QueryItemDescRespone : MsgHead
    {
        public UInt32       itemTypeId;
        public String       desciption;
		public UInt32       reverse1;
		public String       reverse2;
        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            ba.write( itemTypeId );
            // Strings sit between UInt32 fields, so the order of all four writes must match the
            // four reads in getData exactly.
            ba.write( desciption );
            ba.write( reverse1 );
            ba.write( reverse2 );
#endregion
            //Tail
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            ba.read( ref itemTypeId );
            ba.read( ref desciption );
            ba.read( ref reverse1 );
            ba.read( ref reverse2 );
#endregion
        }
    }
}
