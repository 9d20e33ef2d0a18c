/*
 * Decodes a pay-limit reply made of three unsigned numbers: status, timeBegin and timeEnd.
 * Building it from bytes runs getData immediately. packData writes the same three values in the
 * same order between header and tail.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoIappPayLimitResp : MsgHead
    {
        public protoIappPayLimitResp() { }
        public protoIappPayLimitResp(byte[] data) { getData(new ByteArray(data)); }

        public uint status;
        public uint timeBegin;
        public uint timeEnd;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(status);
            ba.write(timeBegin);
            ba.write(timeEnd);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref status);
            // timeBegin precedes timeEnd; both are read as uint right after status.
            ba.read(ref timeBegin);
            ba.read(ref timeEnd);
        }
    }
}
