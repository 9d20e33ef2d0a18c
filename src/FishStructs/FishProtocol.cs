/*
 * Defines the wire messages for buying items and gift tiers, switching bullet, gun and seat, the
 * heartbeat exchange, client control flags, close notices and the client IP, each as a MsgHead
 * subclass. packData writes the header through packHeader, then the class's own fields in
 * declaration order through ByteArray.write, and finishes with packTail. getData reads the header
 * through getHeader and then the same fields in the same order, with no matching tail step. The
 * layout is simply that field order plus each field's C# type, so a class's write and read
 * sequences must stay in step with each other and with the peer. Some classes set protocol_id in
 * their parameterless constructor, and a few add a byte[] constructor that decodes at once.
 */
using System;

namespace FishStructs
{
    // 购买道具
    public class BuyItemRespone : MsgHead
    {
        public uint uin;	// 玩家ID
        public uint item_typeid;	// 道具类型

        /// <summary>
        /// Byte order is header, uin, item_typeid, then tail; getData must read the same two fields
        /// in this order or every value after the header shifts.
        /// </summary>
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.item_typeid);
            this.packTail(ba);
        }

        /// <summary>
        /// Stops after item_typeid and never reads whatever packTail appended, so trailing bytes
        /// stay unread in ba.
        /// </summary>
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.item_typeid);
        }
    }
    
    // 购买道具
    public class BuyObjectItemRequest : MsgHead
    {
        /// <summary>
        /// Unlike BuyRetDiscountGiftRequest, this class has no constructor that assigns
        /// protocol_id, so it keeps whatever MsgHead starts with unless the caller sets it.
        /// </summary>
        public uint uin;	// 玩家ID
        public uint item_typeid;	// 道具类型
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.item_typeid);
            this.packTail(ba);
        }

        
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.item_typeid);
        }
    }
    //购买道具返回
    public class BuyObjectItemRespone : MsgHead
    {
        /// <summary>
        /// Same field list and order as BuyObjectItemRequest, so the two bodies are byte-for-byte
        /// alike and only the header can tell them apart.
        /// </summary>
        public uint uin;	// 玩家ID
        public uint item_typeid;	// 道具类型
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.item_typeid);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.item_typeid);
        }
    }

    // 购买按配置档位的礼包（只能一次性礼包）
    public class BuyRetDiscountGiftRequest : MsgHead
    {
        /// <summary>
        /// Setting protocol_id at construction means a freshly created request is ready for
        /// packData without any further setup.
        /// </summary>
        public BuyRetDiscountGiftRequest() { protocol_id = (uint)MsgType.BUYRET_DISCOUNTGIFT_REQUEST; }
        public uint uin;	// 玩家ID
        public uint recharge_id; 	// 支付档位
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.recharge_id);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.recharge_id);
        }
    }

    public class BuyRetDiscountGiftRespone : MsgHead
    {
        /// <summary>
        /// The body is recharge_id followed by num, with no uin, so it does not mirror the request
        /// layout.
        /// </summary>
        public uint recharge_id;
        public uint num;
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.recharge_id);
			ba.write(this.num);
			this.packTail(ba);
		}


		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.recharge_id);
			ba.read(ref this.num);
		}
    }

    // 切换炮弹类型
    public class ChangeBulletRequest : MsgHead
    {
        public uint uin;
        /// <summary>
        /// action is declared Int16, between two uint fields, so changing its type moves where
        /// robotflag sits for both packer and reader.
        /// </summary>
        public Int16 action;
        public uint robotflag;  // 必填0，兼容处理
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.action);
			// robotflag is always written and read, so it keeps its slot even though its value is
			// fixed at 0.
			ba.write(this.robotflag);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.action);
			ba.read(ref this.robotflag);
		}
    }

    // 切换炮管
    public class ChangeGunRequest : MsgHead
    {
        public ChangeGunRequest() { protocol_id = (uint)MsgType.CHANGEGUNREQUEST; }
        public uint uin;
        /// <summary>
        /// Nothing here enforces the 0~3 range; any Int16 value is packed and read back unchanged.
        /// </summary>
        public Int16 id;	// 炮管ID  0~3
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.id);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.id);
		}
    }
    
    // 切换炮管返回
    // 客户端设置为请求发出的类型，后续保持炮管与请求发出类型一致
    public class ChangeGunRespone : MsgHead
    {
        /// <summary>
        /// The reply body holds only the gun id, read straight after the header.
        /// </summary>
        public Int16 id;
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.id);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.id);
        }
    }

    // 切换座位
    public class ChangeSeatRequest : MsgHead
    {
        public ChangeSeatRequest() { protocol_id = (uint)MsgType.CHANGE_SEAT_REQUEST; }
        public uint uin;
        public uint roomId;
        public uint tableId;
        /// <summary>
        /// seatId is a single byte, so only values 0 to 255 can be sent, and it is the last field
        /// written and read.
        /// </summary>
        public byte seatId; // 座位ID
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.roomId);
			ba.write(this.tableId);
			ba.write(this.seatId);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.roomId);
			ba.read(ref this.tableId);
			ba.read(ref this.seatId);
		}
    }

    public class ChangeSeatRespone : MsgHead
    {
        public ChangeSeatRespone() { }
        /// <summary>
        /// Decodes immediately from the buffer starting at the header, so data must hold a full
        /// message including header, not just the body.
        /// </summary>
        public ChangeSeatRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// result is a signed int, unlike the unsigned location fields, and is the first body field
        /// read.
        /// </summary>
        public int result;
        public uint roomId;
        public uint tableId;
        public byte seatId; // 座位ID
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.result);
			ba.write(this.roomId);
			ba.write(this.tableId);
			ba.write(this.seatId);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.result);
			ba.read(ref this.roomId);
			ba.read(ref this.tableId);
			ba.read(ref this.seatId);
		}
    }

    //服务端告诉客户端关服
    public class ClientCloseRequest : MsgHead
    {
        public uint uin;
        /// <summary>
        /// reason is packed after uin; both are uint.
        /// </summary>
        public uint reason; //来源

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.reason);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.reason);
		}
    }

    // 客户端控制
    public class ClientControlRespone : MsgHead
    {
        /// <summary>
        /// Four one-byte flags are written and read in exactly this order: updateControl,
        /// shopControl, control1, control2.
        /// </summary>
        public byte updateControl;
        public byte shopControl;
        public byte control1;
        public byte control2;
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.updateControl);
			ba.write(this.shopControl);
			ba.write(this.control1);
			ba.write(this.control2);
			this.packTail(ba);
		}

        public override void getData(ByteArray ba)
        {
			this.getHeader(ba);
			ba.read(ref this.updateControl);
			ba.read(ref this.shopControl);
			ba.read(ref this.control1);
			ba.read(ref this.control2);
		}
    }

    // 心跳
    // 心跳的作用是检测连接的畅通性（客户端与服务端）
    public class ClientHeartbeatRequest : MsgHead
    {
        public ClientHeartbeatRequest() { protocol_id = (uint)MsgType.CLIENT_HEARTBEAT_REQUEST; }
        /// <summary>
        /// time is Int64 and comes first; field1 and field2 are still written and read, so the body
        /// layout stays fixed whatever their values.
        /// </summary>
        public Int64 time;	// 客户端本地时间戳
        public Int32 field1;	// 冗余
        public Int32 field2;	// 冗余
		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.time);
			ba.write(this.field1);
			ba.write(this.field2);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.time);
			ba.read(ref this.field1);
			ba.read(ref this.field2);
		}
    }

    // 服务器心跳返回
    public class ClientHeartbeatRespone : MsgHead
    {
        public ClientHeartbeatRespone() { }
        /// <summary>
        /// Like ChangeSeatRespone, this constructor runs getData on a new ByteArray over the raw
        /// bytes, so the fields are filled as soon as the object exists.
        /// </summary>
        public ClientHeartbeatRespone(byte[] data) { getData(new ByteArray(data)); }

        public Int64 time;	// 服务端本地时间戳
        public Int32 field1;	// 冗余
        public Int32 field2;	// 冗余
        public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.time);
			ba.write(this.field1);
			ba.write(this.field2);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.time);
			ba.read(ref this.field1);
			ba.read(ref this.field2);
		}
    }

    //服务端告诉客户端IP地址
    public class ClientIpRespone : MsgHead
    {
        public ClientIpRespone() { }
        public ClientIpRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// The address travels as one uint, not as text, and is the only body field.
        /// </summary>
        public uint ip;
        public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.ip);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.ip);
        }
    }
}
