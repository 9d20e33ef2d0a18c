/*
 * Declares the request and response for the Query3rdWealth exchange. The request carries only uin,
 * and the response returns three Int64 amounts followed by an Int32 result, each written after the
 * header and before the tail.
 */
using System;

namespace FishStructs
{
    public class Query3rdWealthRequest : MsgHead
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

    public class Query3rdWealthRespone : MsgHead
    {
        public Int64 coin;
        public Int64 ticket;
        public Int64 money;
        public Int32 result;

        public override void packData(ByteArray ba)
        {
            //Header
            packHeader(ba);

#region body
            // Three Int64 values come first and then one Int32; getData must read these types in
            // this order, since a read of the wrong width would shift every later field.
            ba.write(coin);
            ba.write(ticket);
            ba.write(money);
            ba.write(result);
#endregion
            
            //Tail
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            //Header
            getHeader(ba);

#region body
            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref money);
            ba.read(ref result);
#endregion
        }

    }

}
