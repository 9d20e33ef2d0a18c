/*
 * Request and response messages for presents: a present check, a coin transfer from one uin to a
 * target uin, present conditions, gun points and present records. Each class turns its public
 * fields into a ByteArray and back. Every packData writes the header, the fields and then the
 * tail. Every getData reads the header and then the same fields in the same order, so a field
 * added to one method must go into the other at the same position. Classes with a byte[]
 * constructor parse the buffer immediately, and some constructors also set protocol_id from
 * MsgType.
 */
using FishStructs;
using System;
using System.Collections.Generic;

namespace FishStructs
{
    [Serializable]
    public class protoPresentCheckRequest : MsgHead
    {
        public protoPresentCheckRequest() { protocol_id = (uint)MsgType.PRESENT_CHECK_REQUEST; }
        public uint uin;
        public uint type;
        public List<PresentInfo> vecPresent = new List<PresentInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(type);
            // Each PresentInfo is flattened to id then num after a uint count, so presents (id 5,
            // num 1) and (id 9, num 3) are written as 2, 5, 1, 9, 3.
            uint cnt = (uint)vecPresent.Count;
            ba.write(cnt);
            foreach (PresentInfo it in vecPresent)
            {
                ba.write(it.id);
                ba.write(it.num);
            }
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
            ba.read(ref type);
            uint cnt = 0;
            ba.read(ref cnt);
            // A fresh PresentInfo is built for each entry, so no two list items share an instance.
            // Entries are appended to vecPresent without clearing it first.
            for (UInt32 i = 0; i < cnt; i++)
            {
                PresentInfo item = new PresentInfo();
                ba.read(ref item.id);
                ba.read(ref item.num);
                vecPresent.Add(item);
            }
        }
    }

    [Serializable]
    public class protoPresentCheckResponse : MsgHead
    {
        public protoPresentCheckResponse() { }
        /// <summary>
        /// Parsing happens in the constructor, so result and value are ready as soon as it returns.
        /// </summary>
        public protoPresentCheckResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
        public uint value;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(value);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref result);
            ba.read(ref value);
        }
    }

    //金币赠送
    [Serializable]
    public class protoPresentCoinRequest : MsgHead
    {
        public uint uin;
        public uint targetUin;
        public string passwd;
        public uint coin;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(targetUin);
            // passwd is written as a string between targetUin and coin, and getData reads it back
            // at that same position, so coin can only be read after the whole string has been
            // consumed.
            ba.write(passwd);
            ba.write(coin);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
            ba.read(ref targetUin);
            ba.read(ref passwd);
            ba.read(ref coin);
        }
    }

    [Serializable]
    public class protoPresentCoinResponse : MsgHead
    {
        /// <summary>
        /// result is an int here, unlike the uint result of protoPresentCheckResponse, so the
        /// signed overloads of write and read handle it.
        /// </summary>
        public int result;
        public uint value;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(value);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref result);
            ba.read(ref value);
        }
    }

    //对以上两个的条件进行设置
    [Serializable]
    public class protoPresentCondRequest : MsgHead
    {
        public protoPresentCondRequest() { protocol_id = (uint)MsgType.PRESENT_COND_REQUEST; }
        public uint uin;
        public uint type;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(type);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
            ba.read(ref type);
        }
    }
    [Serializable]
    public class protoPresentCondResponse : MsgHead
    {
        public protoPresentCondResponse() { }
        public protoPresentCondResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint vip;
        public uint presentLimitEveryTime;
        public uint type;
        public uint reverse2;
        public uint level;
        public uint totalRecharge;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(vip);
            ba.write(presentLimitEveryTime);
            ba.write(type);
            // reverse2 holds its slot between type and level, so removing it would shift level and
            // totalRecharge to the wrong position for any reader using this layout.
            ba.write(reverse2);
            ba.write(level);
            ba.write(totalRecharge);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref vip);
            ba.read(ref presentLimitEveryTime);
            ba.read(ref type);
            ba.read(ref reverse2);
            ba.read(ref level);
            ba.read(ref totalRecharge);
        }
    }

    [Serializable]
    public class protoPresentGunPointRequest : MsgHead
    {
        public uint uin;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
        }

    }
    [Serializable]
    public class protoPresentGunPointResponse : MsgHead
    {
        public uint value;
        public uint point;
        public uint recharge;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The order value, point, recharge must match the reads in getData below.
            ba.write(value);
            ba.write(point);
            ba.write(recharge);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref value);
            ba.read(ref point);
            ba.read(ref recharge);
        }
    }

    [Serializable]
    public class protoPresentRecordRequest : MsgHead
    {
        /// <summary>
        /// The layout is the same as protoPresentCondRequest, uin then type, but without a
        /// constructor that sets protocol_id.
        /// </summary>
        public uint uin;
        public uint type;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(type);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
            ba.read(ref type);
        }
    }
}
