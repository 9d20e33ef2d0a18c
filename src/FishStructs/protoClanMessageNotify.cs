/*
 * Carries the clan chat notice the server pushes, holding the sender, clan, time, status, nick,
 * image and message text; packData and getData mirror each other field for field.
 */
using System;
/// <summary>群消息通知</summary>
namespace FishStructs
{
    /// <summary>
    /// 成员发送消息时，服务器推送的消息（自己发送不会通知自己)
    /// </summary>
    public class protoClanMessageNotify : MsgHead
    {
        public UInt32 uinFrom;          ///< 朱雀院成员uid
        public UInt32 clanId;
        public UInt64 time;
        public UInt32 status;
        public String nick;
        public String img;
        public String msg;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uinFrom);
            ba.write(clanId);
            ba.write(time);
            ba.write(status);
            ba.write(nick);
            ba.write(img);
            ba.write(msg);
            packTail(ba);
        }

        /// <summary>
        /// Reads in the order packData writes, uinFrom through msg; swapping the UInt64 time and
        /// UInt32 status reads would shift every later field, since their widths differ.
        /// </summary>
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uinFrom);
            ba.read(ref clanId);
            ba.read(ref time);
            ba.read(ref status);
            ba.read(ref nick);
            ba.read(ref img);
            ba.read(ref msg);
        }

    }

}
