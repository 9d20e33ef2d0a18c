/*
 * Decodes the reply to an account update, echoing type, data and value after a signed result code.
 * The byte-array constructor decodes at once. packData and getData share one field order: result,
 * type, data, value.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoHallUpdateAcctInfoResponse : MsgHead
    {
        public protoHallUpdateAcctInfoResponse() { }
        public protoHallUpdateAcctInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public int result;
        public uint type;
        public string data;
        public string value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(type);
            ba.write(data);
            ba.write(value);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // result is an int here, so it is read and written through the signed overloads, not
            // the uint ones used for type.
            ba.read(ref result);
            ba.read(ref type);
            ba.read(ref data);
            ba.read(ref value);
        }
    }
}
