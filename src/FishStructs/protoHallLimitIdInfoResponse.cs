/*
 * Encodes and decodes a message that carries one signed result code after the shared header.
 * packData writes the header, then result, then the tail. getData reads the header and then
 * result, so both sides must agree on this single-field layout.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallLimitIdInfoResponse : MsgHead
    {
        public protoHallLimitIdInfoResponse() { }
        /// <summary>
        /// Wraps the raw bytes and decodes them at once, so the fields are filled when construction
        /// returns.
        /// </summary>
        public protoHallLimitIdInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public int result;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }
    }
}
