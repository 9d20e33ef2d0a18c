/*
 * Language reply of a numeric languageId and a string value, built empty for packing or from raw
 * bytes that are parsed at once.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLanguageRespone : MsgHead
    {
        public protoLanguageRespone() { }
        public protoLanguageRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint languageId;
        public string value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(languageId);
            // The string uses the string overload of ByteArray.write; getData must read it back
            // with the matching overload.
            ba.write(value);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref languageId);
            ba.read(ref value);
        }
    }
}
