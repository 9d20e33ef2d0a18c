/*
 * Decodes the reply to a submit request as two unsigned numbers, result then status. The
 * byte-array constructor runs getData immediately. packData mirrors that layout with a header
 * before and a tail after.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallSubmitIdInfoResponse : MsgHead
    {
        public protoHallSubmitIdInfoResponse() { }
        public protoHallSubmitIdInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
        public uint status;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(status);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // result is read before status; both are uint here, unlike the signed result in some
            // sibling replies.
            ba.read(ref result);
            ba.read(ref status);
        }
    }
}
