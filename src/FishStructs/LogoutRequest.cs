/*
 * Carries a logout request whose only body field is uin: packData writes the header, uin and then
 * the tail, and getData reads the header followed by uin, so both sides agree on one UInt32 after
 * the header.
 */
using System;
namespace FishStructs
{
    /// <summary>
    /// 登出用户请求
    /// </summary>
    public class LogoutRequest : MsgHead
    {
        public UInt32 uin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
