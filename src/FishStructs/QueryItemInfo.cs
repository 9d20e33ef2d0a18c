/*
 * Declares the request and response for an item info query. The request sends uin and itemTypeId,
 * and the response returns six fields that are written and read back in one fixed order between
 * the shared header and tail.
 */
using System;

namespace FishStructs
{
    public class QueryItemInfoRequest : MsgHead
    {
        public UInt32       uin;
	    public UInt32       itemTypeId;
        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            ba.write( uin );
            // Order matters here because both fields are UInt32, so a mismatch with getData would
            // swap the values rather than change their widths.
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

    public class QueryItemInfoRespone : MsgHead
    {
        public UInt32       itemTypeId;
        public String       itemName;
        public UInt32       itemClass;
        public String       pngUrl;
        public UInt32       reverse1;
		public String       reverse2;
        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            // The six body fields alternate between UInt32 and String, and getData reads them in
            // this same sequence.
            ba.write( itemTypeId );
            ba.write( itemName );
            ba.write( itemClass );
            ba.write( pngUrl );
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
            ba.read( ref itemName );
            ba.read( ref itemClass );
            ba.read( ref pngUrl );
            ba.read( ref reverse1 );
            ba.read( ref reverse2 );
#endregion
        }
    }
}
