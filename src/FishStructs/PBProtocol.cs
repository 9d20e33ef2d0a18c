/*
 * Defines message types, each of which mirrors one fixed record layout on a ByteArray stream.
 * Every class derives from MsgHead and overrides a pair of methods. packData writes the inherited
 * header, then each public field in declaration order, then the tail. getData reads the header and
 * then the same fields, in the same order, back into the instance. Fields are matched only by the
 * order of the read and write calls, so the two methods of a class must stay in step. Types with a
 * byte[] constructor decode as they are built; the others are created empty and filled by calling
 * getData on a ByteArray the caller supplies.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace FishStructs
{
    /// <summary>
    /// Reports a change to one player's values, keyed by uin. flag is the only short field, so it
    /// goes through the short overloads of read and write; the other four fields use the uint
    /// overloads.
    /// </summary>
    public class PlayerInfoChangeRespone : MsgHead
    {
        public PlayerInfoChangeRespone() { }
        /// <summary>
        /// Decodes at once by wrapping the bytes and handing them to getData, so the header and all
        /// five fields are set before the constructor returns. The array must therefore begin at
        /// the message header.
        /// </summary>
        public PlayerInfoChangeRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public short flag;
        public uint score;
        public uint bullet;
        public uint gunid;
        /// <summary>
        /// NoInlining stops the runtime from inlining this method; the same attribute is on every
        /// packData and getData in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // The header comes first and the tail last. The field writes between them define the
            // body, and their order must match the reads in getData below.
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.flag);
            ba.write(this.score);
            ba.write(this.bullet);
            ba.write(this.gunid);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            // Each read mirrors one write in packData. Inserting, dropping or reordering a field
            // here without the same change there shifts every later value.
            ba.read(ref this.uin);
            ba.read(ref this.flag);
            ba.read(ref this.score);
            ba.read(ref this.bullet);
            ba.read(ref this.gunid);
        }
    }

    /// <summary>
    /// Carries a joining player's name, seat and starting values. Here gunid is declared short,
    /// unlike the uint gunid of PlayerInfoChangeRespone, so the two messages encode it through
    /// different overloads.
    /// </summary>
    public class PlayerJoinRespone : MsgHead
    {
        public PlayerJoinRespone() { }
        public PlayerJoinRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public string name;
        public uint seatid;
        public uint bullet;
        public short gunid;
        public uint score;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            // name is the only string in this layout. It sits between uin and seatid, so seatid
            // and the fields after it can be found only once the string has been read in full.
            ba.write(this.name);
            ba.write(this.seatid);
            ba.write(this.bullet);
            ba.write(this.gunid);
            ba.write(this.score);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            // Reading by ref assigns the field directly. The later fields depend on this read
            // consuming exactly what the string write in packData produced.
            ba.read(ref this.name);
            ba.read(ref this.seatid);
            ba.read(ref this.bullet);
            ba.read(ref this.gunid);
            ba.read(ref this.score);
        }
    }

    /// <summary>
    /// The body is only error_code, between header and tail. There is no byte[] constructor, so a
    /// receiver creates the object empty and then calls getData.
    /// </summary>
    public class ProxyNotifyHeartRequest : MsgHead
    {
        public uint error_code;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.error_code);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.error_code);
        }
    }

    /// <summary>
    /// PvpRoomGetRewardRequest, PvpRoomStatusRequest and PvpRoomWaitStopRequest all have the same
    /// body, a single uint uin. For equal uin values nothing in the body tells them apart.
    /// </summary>
    public class PvpRoomGetRewardRequest : MsgHead
    {
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
        }
    }

    /// <summary>
    /// flag makes up the whole body, and this class does not define what its values mean.
    /// </summary>
    public class PvpRoomGetRewardRespone : MsgHead
    {
        public uint flag;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.flag);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.flag);
        }
    }

    /// <summary>
    /// Mixed layout of three uints followed by the string other_name. getData must take the numbers
    /// before it reaches the string, just as packData wrote them.
    /// </summary>
    public class PvpRoomOutRespone : MsgHead
    {
        public uint flag;
        public uint self_score;
        public uint other_score;
        public string other_name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.flag);
            ba.write(this.self_score);
            ba.write(this.other_score);
            ba.write(this.other_name);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.flag);
            ba.read(ref this.self_score);
            ba.read(ref this.other_score);
            ba.read(ref this.other_name);
        }
    }

    public class PvpRoomStatusRequest : MsgHead
    {
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
        }
    }

    /// <summary>
    /// status is a bare uint with no range check on either side, so any value that is read is
    /// stored as it is.
    /// </summary>
    public class PvpRoomStatusRespone : MsgHead
    {
        public uint status;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.status);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.status);
        }
    }

    public class PvpRoomWaitStopRequest : MsgHead
    {
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
        }
    }

    /// <summary>
    /// Same shape as PvpRoomGetRewardRespone: a lone uint flag between header and tail.
    /// </summary>
    public class PvpRoomWaitStopRespone : MsgHead
    {
        public uint flag;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.flag);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.flag);
        }
    }

    /// <summary>
    /// Two fields: the string uid comes before the uint money, and getData reads them in that
    /// order.
    /// </summary>
    public class QiHooClientPayRequest : MsgHead
    {
        public string uid;
        public uint money;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uid);
            ba.write(this.money);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uid);
            ba.read(ref this.money);
        }
    }

    /// <summary>
    /// Both fields are strings. result and orderid are stored as read, with no parsing or checking
    /// here.
    /// </summary>
    public class QiHooClientPayResponse : MsgHead
    {
        public string result;
        public string orderid;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.result);
            ba.write(this.orderid);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.result);
            ba.read(ref this.orderid);
        }
    }

    /// <summary>
    /// The largest layout here has thirteen fields. All are strings except amount, which is the
    /// third field written. Because every field is positional, a new field must go at the same
    /// point in both packData and getData; putting it in only one method misaligns everything after
    /// it.
    /// </summary>
    public class QiHooPayResultRequest : MsgHead
    {
        public string app_key;
        public string product_id;
        public uint amount;
        public string app_uid;
        public string app_ext1;
        public string app_ext2;
        public string user_id;
        public string order_id;
        public string gateway_flag;
        public string sign_type;
        public string app_order_id;
        public string sign_return;
        public string sign;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.app_key);
            ba.write(this.product_id);
            ba.write(this.amount);
            ba.write(this.app_uid);
            ba.write(this.app_ext1);
            ba.write(this.app_ext2);
            ba.write(this.user_id);
            ba.write(this.order_id);
            ba.write(this.gateway_flag);
            ba.write(this.sign_type);
            ba.write(this.app_order_id);
            // sign_return and sign are the last two body fields and are written just before the
            // tail.
            ba.write(this.sign_return);
            ba.write(this.sign);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.app_key);
            ba.read(ref this.product_id);
            ba.read(ref this.amount);
            ba.read(ref this.app_uid);
            ba.read(ref this.app_ext1);
            ba.read(ref this.app_ext2);
            ba.read(ref this.user_id);
            ba.read(ref this.order_id);
            ba.read(ref this.gateway_flag);
            ba.read(ref this.sign_type);
            ba.read(ref this.app_order_id);
            ba.read(ref this.sign_return);
            ba.read(ref this.sign);
        }
    }

    /// <summary>
    /// The body is one string, result, copied between the stream and the field without
    /// interpretation.
    /// </summary>
    public class QiHooPayResultResponse : MsgHead
    {
        public string result;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.result);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.result);
        }
    }

    /// <summary>
    /// access_token is the whole body. Like the other strings in this file, a null value is passed
    /// to the string overload of write unchanged.
    /// </summary>
    public class QiHooUserInfoRequest : MsgHead
    {
        public string access_token;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.access_token);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.access_token);
        }
    }

    /// <summary>
    /// userinfo is kept as one string; any structure inside it is not interpreted by this class.
    /// </summary>
    public class QiHooUserInfoResponse : MsgHead
    {
        public string result;
        public string userinfo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.result);
            ba.write(this.userinfo);
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.result);
            ba.read(ref this.userinfo);
        }
    }
}
