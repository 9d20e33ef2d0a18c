/*
 * Response message holding a single signed result. The byte-array constructor wraps its input in a
 * ByteArray and parses it through getData, so the object is filled as soon as it is built.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FindPasswdVerifyCodeNewRespone : MsgHead
    {
        public FindPasswdVerifyCodeNewRespone() { }
        public FindPasswdVerifyCodeNewRespone(byte[] data) { getData(new ByteArray(data)); }

        public int result;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(result);
                packTail(ba);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                // The header is consumed before result, mirroring packHeader followed by the write
                // in packData.
                getHeader(ba);
                ba.read(ref result);
                return;
            }
        }
    }
}
