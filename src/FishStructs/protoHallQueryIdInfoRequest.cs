/*
 * Builds a query request carrying one uin value. The default constructor stamps protocol_id with
 * the query message type, so a new instance is already tagged for sending before packData writes
 * header, uin and tail.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallQueryIdInfoRequest : MsgHead
    {
        public protoHallQueryIdInfoRequest() { protocol_id = (uint)MsgType.HALL_QUERY_IDINFO_REQUEST; }
        public uint uin;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The body is positional, so getData must read uin at the same point packData writes
            // it.
            ba.write(uin);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
