/*
 * Request message carrying a msisdn string, a channel string and a source number, tagged with the
 * FINDPASSWD_VERIFYCODE_NEW_REQUEST protocol id by its constructor.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FindPasswdVerifyCodeNewRequest : MsgHead
    {
        public FindPasswdVerifyCodeNewRequest() { protocol_id = (uint)MsgType.FINDPASSWD_VERIFYCODE_NEW_REQUEST; }
        public string msisdn;
        public string channel;
        public uint source;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                // This write order (msisdn, channel, source) must match the reads in getData, or
                // the fields shift.
                ba.write(msisdn);
                ba.write(channel);
                ba.write(source);
                packTail(ba);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                getHeader(ba);
                ba.read(ref msisdn);
                ba.read(ref channel);
                ba.read(ref source);
                return;
            }
        }
    }
}
