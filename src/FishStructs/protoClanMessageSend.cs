/*
 * Defines the request and reply for posting a chat message to a clan: the request carries the
 * sender uin, clanId and msg, and the reply carries only an Int32 result.
 */
using System;
/// <summary>发送帮会聊天消息</summary>
namespace FishStructs
{
    /// <summary>
    /// 发送帮会聊天消息
    /// </summary>
    public class protoClanMessageSendRequest : MsgHead
    {
        public UInt32 uin;
        public UInt32 clanId;
        public String msg;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            ba.write(msg);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            ba.read(ref msg);
        }
    }

    public class protoClanMessageSendResponse : MsgHead
    {
        public Int32 result;

        /// <summary>
        /// getData mirrors this with no tail step, so any field added after result here must also
        /// be read after result there.
        /// </summary>
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }

    }

}
