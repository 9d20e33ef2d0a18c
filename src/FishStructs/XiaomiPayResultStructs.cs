/*
 * Carries a payment result notification of fourteen fields and its reply of an error code and
 * message. The request packs the header, then twelve strings and two uints in a fixed order, then
 * the tail. getData reads the header and the same fields in exactly that order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class XiaomiPayResultRequest : MsgHead
    {
        public string appId;

        public string cpOrderId;

        public string cpUserInfo;

        public string uid;

        public string orderId;

        public string orderStatus;

        public uint payFee;

        public string productCode;

        public string productName;

        public uint productCount;

        public string payTime;

        public string orderConsumeType;

        public string partnerGiftConsume;

        public string signature;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(appId);
            ba.write(cpOrderId);
            ba.write(cpUserInfo);
            ba.write(uid);
            ba.write(orderId);
            ba.write(orderStatus);
            // payFee and productCount are the only numeric fields in the request. They sit at the
            // seventh and tenth positions, and both sides must keep them there or every later
            // field is misread.
            ba.write(payFee);
            ba.write(productCode);
            ba.write(productName);
            ba.write(productCount);
            ba.write(payTime);
            ba.write(orderConsumeType);
            ba.write(partnerGiftConsume);
            ba.write(signature);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref appId);
            ba.read(ref cpOrderId);
            ba.read(ref cpUserInfo);
            ba.read(ref uid);
            ba.read(ref orderId);
            ba.read(ref orderStatus);
            ba.read(ref payFee);
            ba.read(ref productCode);
            ba.read(ref productName);
            ba.read(ref productCount);
            ba.read(ref payTime);
            ba.read(ref orderConsumeType);
            ba.read(ref partnerGiftConsume);
            // The read order mirrors packData field for field, ending with signature.
            ba.read(ref signature);
        }
    }

    public class XiaomiPayResultResponse : MsgHead
    {
        public int errcode;
        public string errMsg;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The signed error code is written first, followed by the message string.
            ba.write(errcode);
            ba.write(errMsg);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref errcode);
            ba.read(ref errMsg);
        }
    }
}
