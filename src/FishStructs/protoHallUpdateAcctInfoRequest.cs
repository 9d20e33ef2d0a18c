/*
 * Builds an account-update request with uin, a numeric type and two strings, data and value. The
 * constructor presets protocol_id to the update message type. packData writes the four fields
 * between header and tail, and getData reads them back in the same order.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallUpdateAcctInfoRequest : MsgHead
    {
        public protoHallUpdateAcctInfoRequest() { protocol_id = (uint)MsgType.HALL_UPDATE_ACCT_INFO_REQUEST; }
        public uint uin;
        public uint type;
        /// <summary>
        /// data starts as an empty string, so it is non-null even when a caller never assigns it;
        /// value has no such default.
        /// </summary>
        public string data = "";
        public string value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(type);
            ba.write(data);
            ba.write(value);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref type);
            ba.read(ref data);
            ba.read(ref value);
        }
    }
}
