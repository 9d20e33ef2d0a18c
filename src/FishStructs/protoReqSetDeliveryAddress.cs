/*
 * Carries four strings, phone number, post code, address and name, as a set-delivery-address
 * request. packData writes them after the header and before the tail, and getData reads them back
 * in the same order.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqSetDeliveryAddress : MsgHead
    {
        public protoReqSetDeliveryAddress() { protocol_id = (uint)MsgType.SET_DELIVERY_ADDRESS_REQUEST; }
        public string phoneNum;

        public string postCode;

        public string address;

        public string name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Because all four fields are strings, a swap in order would still parse but would put
            // values in the wrong fields.
            ba.read(ref phoneNum);
            ba.read(ref postCode);
            ba.read(ref address);
            ba.read(ref name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(phoneNum);
            ba.write(postCode);
            ba.write(address);
            ba.write(name);
            packTail(ba);
        }
    }
}
