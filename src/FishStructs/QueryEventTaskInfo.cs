/*
 * Declares a request and a response for the event task query, and each carries a single UInt32 uin
 * as its whole body between the shared header and tail.
 */
using System;

namespace FishStructs
{
    public class QueryEventTaskInfoRequest : MsgHead
    {
        public UInt32       uin;

        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            ba.write( uin );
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
#endregion
        }
    }

    public class QueryEventTaskInfoRespone : MsgHead
    {
        public UInt32 uin;
        
        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            // The response body mirrors the request with only uin, so packData and getData stay
            // symmetric with one read per write.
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
}
