/*
 * Request message with a lone msisdn string, written between header and tail by packData and read
 * after the header by getData.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FindPasswdVerifyCodeRequest : MsgHead
    {
        /// <summary>
        /// No constructor sets protocol_id here, so it keeps whatever MsgHead gives it.
        /// </summary>
        public string msisdn;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(msisdn);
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
                return;
            }
        }
    }
}
