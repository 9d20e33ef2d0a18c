/*
 * A login request carrying a user id and a session string, and a response carrying a single signed
 * result code. Both write header, fields and tail, and read the header and then the fields in the
 * same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class XiaomiClientLoginInRequest : MsgHead
    {
        public string uid;
        public string session;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uid);
            ba.write(session);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uid);
            ba.read(ref session);
        }
    }

    public class XiaomiClientLoginInResponse : MsgHead
    {
        public int result;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // result is declared int, so the int overloads of read and write are used on both
            // sides.
            ba.read(ref result);
        }
    }
}
