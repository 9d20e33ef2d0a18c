/*
 * Holds the reply to the query request: two strings followed by a numeric status. Unlike the
 * request, it sets no protocol_id in its constructor. Instead it is usually built from received
 * bytes, and getData fills the fields in wire order.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallQueryIdInfoResponse : MsgHead
    {
        public protoHallQueryIdInfoResponse() { }
        public protoHallQueryIdInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public string idNo;
        public string name;
        public uint status;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(idNo);
            ba.write(name);
            ba.write(status);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Read order matches packData exactly (idNo, name, status); swapping any two would
            // misalign every later field.
            ba.read(ref idNo);
            ba.read(ref name);
            ba.read(ref status);
        }
    }
}
