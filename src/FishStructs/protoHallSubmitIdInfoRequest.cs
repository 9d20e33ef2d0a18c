/*
 * Builds a submit request carrying uin, idNo and name, with protocol_id preset to the submit
 * message type by the default constructor. packData and getData walk the same three fields in the
 * same order between the shared header and tail.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallSubmitIdInfoRequest : MsgHead
    {
        public protoHallSubmitIdInfoRequest() { protocol_id = (uint)MsgType.HALL_SUBMIT_IDINFO_REQUEST; }
        public uint uin;
        public string idNo;
        public string name;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // uin goes first, ahead of both strings; the decoder reads it first as well.
            ba.write(uin);
            ba.write(idNo);
            ba.write(name);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref idNo);
            ba.read(ref name);
        }
    }
}
