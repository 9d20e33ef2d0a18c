/*
 * Wraps one uin in a message typed as a delivery-address lookup. packData emits header, uin and
 * tail, and getData reads header and uin.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqGetDeliveryAddress : MsgHead
    {
        public protoReqGetDeliveryAddress() { protocol_id = (uint)MsgType.GET_DELIVERY_ADDRESS_REQUEST; }
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            // The tail comes last, after every field, so it follows the uin in the buffer.
            packTail(ba);
        }
    }
}
