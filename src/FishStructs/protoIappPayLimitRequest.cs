/*
 * Builds a request with uin and a numeric type, with protocol_id set to the pay-limit message type
 * by the constructor. The fields are written and read in that order between the shared header and
 * tail.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoIappPayLimitRequest : MsgHead
    {
        public protoIappPayLimitRequest() { protocol_id = (uint)MsgType.IAPPPAY_LIMIT_REQUEST; }
        public uint uin;
        public uint type;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            // type follows uin on the wire; getData reads them in the same sequence.
            ba.write(type);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref type);
        }
    }
}
