/*
 * Defines the request and reply for sending a message from one clan member to another. In each
 * class, packData writes the fields between packHeader and packTail, and getData reads the header
 * and then the same fields in the same order, so the two methods must change together.
 */
using System;
/// <summary>发送朱雀院内聊消息</summary>
namespace FishStructs
{
    /// <summary>向朱雀院成员发送消息</summary>
    public class protoClanMemberMsgSendRequest : MsgHead
    {
        public UInt32 uinFrom;			///<发送者
        public UInt32 uinTo;			///<接收者
        public UInt32 clanId;			///<讨论组ID
        public String msg;				///<消息的内容

        /// <summary>
        /// The write order here is the wire layout, so getData must read uinFrom, uinTo, clanId and
        /// msg in exactly this sequence.
        /// </summary>
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uinFrom);
            ba.write(uinTo);
            ba.write(clanId);
            ba.write(msg);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uinFrom);
            ba.read(ref uinTo);
            ba.read(ref clanId);
            ba.read(ref msg);
        }
    }

    public class protoClanMemberMsgSendResponse : MsgHead
    {
        public Int32 result;			//是否收到
        public String msg;
        public UInt64 time;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(msg);
            ba.write(time);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref msg);
            ba.read(ref time);
        }

    }
}
