/*
 * A payment request of a user id string and a uint amount, and a reply of a signed result, an
 * order id and a data string. Each packs header, fields and tail, and reads the header and then
 * the fields in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class XiaomiClientPayRequest : MsgHead
    {
        public string uid;
        public uint money;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uid);
            ba.write(money);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uid);
            ba.read(ref money);
        }
    }

    public class XiaomiClientPayResponse : MsgHead
    {
        public int result;
        public string orderid;
        public string data;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The result code comes first, ahead of the two strings, and getData must read it in
            // that same position.
            ba.write(result);
            ba.write(orderid);
            ba.write(data);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref orderid);
            ba.read(ref data);
        }
    }
}
