/*
 * Message classes for room changes, activation codes, scene fish and wave updates, mail lists,
 * private and public chat, and seven-day sign-in, each deriving from MsgHead. Every packData
 * writes the header, then its fields in a fixed order, then the tail. Every getData reads the
 * header and then the same fields in the same order, so the write and read sequences of a class
 * must stay in step. List fields go on the wire as a UInt32 count followed by each entry's fields.
 * Response classes that take a byte array decode it at construction by wrapping it in a ByteArray
 * and calling getData.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FishStructs
{
    #region 
    /// <summary>
    /// 客户端->服务器  换房
    /// </summary>
    public class RoomTableRequest : MsgHead
    {
        /// <summary>
        /// Sets protocol_id from MsgType at construction, so it is already assigned before any
        /// packData call.
        /// </summary>
        public RoomTableRequest() { protocol_id = (uint)MsgType.ROOM_TABLE_REQUEST; }
        public UInt32   uin;
	    public UInt32   roomId;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // uin is written before roomId, and getData reads them back in that order; because
            // both are UInt32, swapping one side would silently exchange the two values.
            ba.write(uin);
            ba.write(roomId);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref roomId);
        }
    };
    #endregion
    #region 
    /// <summary>
    /// 激活码
    /// </summary>
    public class RuleOperateActivityRequest : MsgHead
    {
        /// <summary>
        /// Sets protocol_id the same way as the room request, so a fresh instance is ready to pack.
        /// </summary>
        public RuleOperateActivityRequest() { protocol_id = (uint)MsgType.RULE_OPERATE_ACTIVITY_REQUEST; }
        public uint uin;
        public uint acti_id;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The two uints go out as uin then acti_id, mirrored by getData below.
            ba.write(uin);
            ba.write(acti_id);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref acti_id);
        }
    };
    /// <summary>
    /// 激活码返回
    /// </summary>
    public class RuleOperateActivityRespone : MsgHead
    {
        public RuleOperateActivityRespone() { }
        /// <summary>
        /// Decodes the bytes immediately, so the fields are filled as soon as the constructor
        /// returns.
        /// </summary>
        public RuleOperateActivityRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint acti_id;
        public string text;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(acti_id);
            // The string follows the integer, so a reader must take acti_id before text.
            ba.write(text);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref acti_id);
            ba.read(ref text);
        }
    };
    #endregion
    #region 
    /// <summary>
    /// 服务器->客户端  更改场景鱼数据
    /// </summary>
    public class SceneRespone : MsgHead
    {
        public SceneRespone() { }
        /// <summary>
        /// Like the other byte-array constructors, this fills sceneid, usetime and fishdata during
        /// construction.
        /// </summary>
        public SceneRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// 事件id
        /// </summary>
        public UInt32 sceneid;
        /// <summary>
        /// 计时器
        /// </summary>
        public UInt32 usetime;
        /// <summary>
        /// 鱼数据列表
        /// </summary>
        public List<FishData> fishdata = new List<FishData>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(sceneid);
            ba.write(usetime);
            // The count is written as UInt32 before the entries; an empty list writes 0 and
            // nothing after it.
            ba.write((UInt32)fishdata.Count);
            foreach (var value in fishdata)
            {
                // Only fishid is written for each entry, so getData rebuilds each FishData with
                // just that field set.
                ba.write(value.fishid);
            }
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref sceneid);
            ba.read(ref usetime);
            UInt32 num = 0;
            ba.read(ref num);
            // Reads num entries and appends them to the existing list rather than replacing it, so
            // decoding twice into one instance keeps the earlier fish. For example, num 3 reads
            // three fishid values and adds three FishData objects.
            for (UInt32 i = 0; i < num; ++i)
            {
                FishData fishData = new FishData();
                ba.read(ref fishData.fishid);
                fishdata.Add(fishData);
            }
        }
    }
    /// <summary>
    /// 服务器->客户端  更改场景波次数据
    /// </summary>
    public class SceneStateRespone : MsgHead
    {
        public SceneStateRespone() { }
        public SceneStateRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint sceneid;//事件id
        public uint usetime;//计时器
        public uint state;//场景波次状态

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // sceneid and usetime lead in the same order as in SceneRespone, and state comes last.
            ba.write(sceneid);
            ba.write(usetime);
            ba.write(state);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref sceneid);
            ba.read(ref usetime);
            ba.read(ref state);
        }
    }
    #endregion
    #region 
    /// <summary>
    /// 服务器返回邮件列表
    /// </summary>
    public class SendMailRespone : MsgHead
    {
        public List<MailInfo> mail_list = new List<MailInfo>();

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // Each mail is written as nine fields in a fixed order: mail_id, sender_id, recv_id,
            // sender_name, title, content, mail_type, is_read, send_time. A change to this order
            // must be matched in getData.
            ba.write((UInt32)mail_list.Count);
            foreach (var value in mail_list)
            {
                ba.write(value.mail_id);
                ba.write(value.sender_id);
                ba.write(value.recv_id);
                ba.write(value.sender_name);
                ba.write(value.title);
                ba.write(value.content);
                ba.write(value.mail_type);
                ba.write(value.is_read);
                ba.write(value.send_time);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            UInt32 num = 0;
            ba.read(ref num);
            // Entries are appended to mail_list, so a count of zero leaves the list as it was and
            // a repeated decode adds duplicates.
            for (UInt32 i = 0; i < num; ++i)
            {
                // A new MailInfo per iteration keeps each list entry separate, because its fields
                // are filled by ref reads.
                MailInfo info = new MailInfo();
                ba.read(ref info.mail_id);
                ba.read(ref info.sender_id);
                ba.read(ref info.recv_id);
                ba.read(ref info.sender_name);
                ba.read(ref info.title);
                ba.read(ref info.content);
                ba.read(ref info.mail_type);
                ba.read(ref info.is_read);
                ba.read(ref info.send_time);
                mail_list.Add(info);
            }
        }
    }
    #endregion
    #region 
    /// <summary>
    /// 玩家发送私聊信息给服务器
    /// </summary>
    public class SendMsgRequest : MsgHead
    {
        public string send_name;//发送者名字
        public string recv_name;//接收者名字
        public string data;//发送信息

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // The three strings go out as sender, receiver, then text, and getData assigns them in
            // that same order.
            ba.write(send_name);
            ba.write(recv_name);
            ba.write(data);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref send_name);
            ba.read(ref recv_name);
            ba.read(ref data);
        }

    }
    /// <summary>
    /// 服务器返回私聊接收信息成功
    /// </summary>
    public class SendMsgRespone : MsgHead
    {
        public uint flag;

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // The body holds only the single uint flag between header and tail.
            ba.write(flag);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref flag);
        }
    }
    /// <summary>
    /// 服务器发送私聊所有人信息
    /// </summary>
    public class SendMsgToClientRespone : MsgHead
    {
        public string name;//发送者名字
        public string data;//发送信息

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // name precedes data, matching the read order in getData.
            ba.write(name);
            ba.write(data);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref name);
            ba.read(ref data);
        }
    }
    #endregion
    #region 
    /// <summary>
    /// 客户端全局信息通知给服务器
    /// </summary>
    public class SendPublicMsgRequest : MsgHead
    {
        public uint uin;//玩家id
        public string data;//发送信息

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // The player id precedes the message text, in the same order that getData uses.
            ba.write(uin);
            ba.write(data);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref data);
        }
    }
    /// <summary>
    /// 服务器返回全局信息成功
    /// </summary>
    public class SendPublicMsgRespone : MsgHead
    {
        public uint flag;

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // Same layout as SendMsgRespone: one uint between header and tail.
            ba.write(flag);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref flag);
        }
    }
    #endregion
    #region 
    /// <summary>
    /// 七日签到请求
    /// </summary>
    public class SevenGiftRequest : MsgHead
    {
        public uint uin;//玩家id

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // The request body carries only the player id.
            ba.write(uin);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
    /// <summary>
    /// 七日签到返回
    /// </summary>
    public class SevenGiftRespone : MsgHead
    {
        public uint day;//玩家领取天数
        public uint flag;

        public override void packData(ByteArray ba) 
        {
            packHeader(ba);
            // day is written before flag; getData reads them in the same order, so both uints must
            // keep their positions.
            ba.write(day);
            ba.write(flag);
            packTail(ba);
        }

        public override void getData(ByteArray ba) 
        {
            getHeader(ba);
            ba.read(ref day);
            ba.read(ref flag);
        }
    }
    #endregion
}
