/*
 * Wire formats for a share request and reply, and a verify-code request and reply, all built on
 * MsgHead. Each packData writes the header, its own fields in declared order and then the tail.
 * Each getData reads the header and then the same fields in that order, leaving the tail unread.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class UserShareRequest : MsgHead
    {
        public uint uin;
        public string channel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(channel);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            // The string comes after the uint, matching the write order in packData. Reading them
            // the other way round would misparse both.
            ba.read(ref channel);
        }
    }

    public class UserShareRespone : MsgHead
    {
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }

    public class VerifyCodeRequest : MsgHead
    {
        /// <summary>
        /// Unlike the other three classes here, this one sets protocol_id when it is constructed,
        /// so callers need not set it before packing.
        /// </summary>
        public VerifyCodeRequest() { protocol_id = (uint)MsgType.VERIFY_CODE_REQUEST; }
        public uint uin;
        public string msisdn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(msisdn);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            // The msisdn string follows uin, matching packData exactly.
            ba.read(ref msisdn);
        }
    }

    public class VerifyCodeRespone : MsgHead
    {
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
