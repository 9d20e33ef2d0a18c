/*
 * Mail-reading messages: two requests with the same body, and a reply that returns a mail_id.
 * Every request body writes mail_id before uin, whatever the declaration order, and getData reads
 * them back in that order. Only ReadNewMailRequest assigns a protocol_id in its constructor; the
 * other two classes do not set it themselves.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class ReadMailRequest : MsgHead
    {
        public uint uin;

        public uint mail_id;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            // mail_id is written first even though uin is declared first; the read side must keep
            // the same order.
            ba.write(mail_id);
            ba.write(uin);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref mail_id);
            ba.read(ref uin);
        }
    }

    public class ReadMailRespone : MsgHead
    {
        /// <summary>
        /// The reply's body is only the mail_id. It has no byte[] constructor, so it is decoded by
        /// calling getData directly.
        /// </summary>
        public uint mail_id;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            ba.write(mail_id);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref mail_id);
        }
    }

    public class ReadNewMailRequest : MsgHead
    {
        /// <summary>
        /// Same body as ReadMailRequest; the protocol_id set here is what differs.
        /// </summary>
        public ReadNewMailRequest() { protocol_id = (uint)MsgType.READ_NEWMAIL_REQUEST; }
        public uint uin;

        public uint mail_id;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            ba.write(mail_id);
            ba.write(uin);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref mail_id);
            ba.read(ref uin);
        }
    }
}
