/*
 * Defines request and response messages that turn themselves into bytes and back through a shared
 * ByteArray. Each class's packData writes the header, then its fields in a fixed order, then the
 * tail. Its getData reads the header and then the same fields in the same order, and does not read
 * a tail. Lists go on the wire as a uint count followed by each entry's fields in turn. The two
 * methods of a class must stay in step, because the stream carries only values and no field names.
 */
namespace FishStructs
{
	using System.Collections.Generic;

	public class protoSearchClanMsgResponse: MsgHead
	{
		public int result;

		public string nick;

		public string img;

		/// <summary>
		/// Sent as a uint count followed by four fields per entry: sender, receiver, time and
		/// message text.
		/// </summary>
		public List<MessageInfo> infoList = new List<MessageInfo>();

		public override void packData(ByteArray ba)
		{
			// The header goes first so a reader can identify the message before the body, and
			// packTail goes after the last field.
			this.packHeader(ba);
			ba.write(this.result);
			ba.write(this.nick);
			ba.write(this.img);
			// The count tells getData how many entries follow. For example, two messages produce a
			// count of 2 and then eight values.
			ba.write((uint)this.infoList.Count);
			foreach (MessageInfo current in this.infoList)
			{
				ba.write(current.uinFrom);
				ba.write(current.uinTo);
				ba.write(current.time);
				ba.write(current.msg);
			}
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			// The read order must match the write order in packData exactly; swapping two reads
			// would put bytes into the wrong fields.
			ba.read(ref this.result);
			ba.read(ref this.nick);
			ba.read(ref this.img);
			uint count = 0u;
			ba.read(ref count);
			// A count of zero skips the loop and adds nothing to infoList.
			for (uint i = 0u; i < count; i += 1u)
			{
				MessageInfo messageInfo = new MessageInfo();
				ba.read(ref messageInfo.uinFrom);
				ba.read(ref messageInfo.uinTo);
				ba.read(ref messageInfo.time);
				ba.read(ref messageInfo.msg);
				// Decoded entries are appended to infoList in the same order they were written.
				this.infoList.Add(messageInfo);
			}
		}
	}

	public class protoSearchPlayerDataReq: MsgHead
	{
		public uint uin;

		public uint page;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.page);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.page);
		}
	}

	public class protoSearchPlayerDataResp: MsgHead
	{
		public int result;

		public uint totalpage;

		public uint page;

		public List<MemberInfo> infoList = new List<MemberInfo>();

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.result);
			ba.write(this.totalpage);
			ba.write(this.page);
			// Same count-then-entries layout as the clan message list, with eight fields per
			// member.
			ba.write((uint)this.infoList.Count);
			foreach (MemberInfo current in this.infoList)
			{
				ba.write(current.uin);
				ba.write(current.img);
				ba.write(current.name);
				ba.write(current.status);
				ba.write(current.activehistory);
				ba.write(current.activetoday);
				ba.write(current.vip);
				ba.write(current.time);
			}
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.result);
			ba.read(ref this.totalpage);
			ba.read(ref this.page);
			uint count = 0u;
			ba.read(ref count);
			for (uint i = 0u; i < count; i += 1u)
			{
				MemberInfo memberInfo = new MemberInfo();
				// These eight reads must follow the write sequence of uin, img, name, status,
				// activehistory, activetoday, vip and time.
				ba.read(ref memberInfo.uin);
				ba.read(ref memberInfo.img);
				ba.read(ref memberInfo.name);
				ba.read(ref memberInfo.status);
				ba.read(ref memberInfo.activehistory);
				ba.read(ref memberInfo.activetoday);
				ba.read(ref memberInfo.vip);
				ba.read(ref memberInfo.time);
				this.infoList.Add(memberInfo);
			}
		}
	}

	public class protoSeatDownRandomRequest: MsgHead
	{
		public uint uin;

		public string nick;

		public uint coin;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.nick);
			ba.write(this.coin);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.nick);
			ba.read(ref this.coin);
		}
	}

	public class protoSeatDownRespone: MsgHead
	{
		public uint uin;

		public uint tableId;

		/// <summary>
		/// Because this field is a byte, write and read use ByteArray's byte overloads, so the
		/// sender and receiver must both keep it a byte.
		/// </summary>
		public byte seatId;

		public uint gamesvrId;

		public int result;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.tableId);
			ba.write(this.seatId);
			ba.write(this.gamesvrId);
			ba.write(this.result);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.tableId);
			ba.read(ref this.seatId);
			ba.read(ref this.gamesvrId);
			ba.read(ref this.result);
		}
	}

	public class protoSeatDownSpecifyRequest: MsgHead
	{
		public uint uin;

		public uint tableId;

		public byte seatId;

		public string nick;

		public uint coin;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.tableId);
			// The seat is written between the table id and the nick, and getData reads it back in
			// that same position.
			ba.write(this.seatId);
			ba.write(this.nick);
			ba.write(this.coin);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.tableId);
			ba.read(ref this.seatId);
			ba.read(ref this.nick);
			ba.read(ref this.coin);
		}
	}

	public class protoSendBroadcastRequest: MsgHead
	{
		/// <summary>
		/// Sets protocol_id when the object is built, so the header from packHeader carries this
		/// message type without the caller setting it.
		/// </summary>
		public protoSendBroadcastRequest() { protocol_id = (uint)MsgType.SEND_BROADCAST_REQUEST; }
		public uint uin;

		public string msg;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.uin);
			ba.write(this.msg);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.msg);
		}
	}

	public class protoSendBroadcastResponse: MsgHead
	{
		public protoSendBroadcastResponse() { }
		/// <summary>
		/// Decodes straight from raw bytes, header included, so the array must hold a complete
		/// message that starts at its header.
		/// </summary>
		public protoSendBroadcastResponse(byte[] data) { getData(new ByteArray(data)); }

		public int result;

		public uint cd;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			ba.write(this.result);
			// cd is written after result, and getData reads the two in that order.
			ba.write(this.cd);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.result);
			ba.read(ref this.cd);
		}
	}

	public class protoServerAuthorizeResp: MsgHead
	{
		public uint actor;

		public uint serverId;

		public uint channelId;

		public int result;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			// Packs four values after the header in the order actor, serverId, channelId and
			// result.
			ba.write(this.actor);
			ba.write(this.serverId);
			ba.write(this.channelId);
			ba.write(this.result);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.actor);
			ba.read(ref this.serverId);
			ba.read(ref this.channelId);
			ba.read(ref this.result);
		}
	}

	public class protoServerDbLog: MsgHead
	{
		public int priority;

		public string szTable;

		public string szItem;

		public override void packData(ByteArray ba)
		{
			this.packHeader(ba);
			// priority goes before the two strings, and getData reads it first.
			ba.write(this.priority);
			ba.write(this.szTable);
			ba.write(this.szItem);
			this.packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			this.getHeader(ba);
			ba.read(ref this.priority);
			ba.read(ref this.szTable);
			ba.read(ref this.szItem);
		}
	}
}
