/*
 * Defines request and response messages for a binary protocol, each deriving from MsgHead and
 * overriding packData and getData. packData writes the header, then the fields in a fixed order,
 * then calls packTail; getData reads the header and then the same fields in the same order, and
 * does not read a tail. The field order in each pair of methods is the wire layout, so reordering
 * a write without the matching read shifts every later value. Some constructors set protocol_id
 * from MsgType, and the other classes leave it to the caller.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace FishStructs
{
	/// <summary>
	/// Carries uin, item_type and szMd5Key; it has no constructor, so protocol_id must be set by
	/// the sender before packing.
	/// </summary>
	public class protoRechargeItemRequest:MsgHead
	{
		public uint uin;
		public uint item_type;
		public string szMd5Key;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			// The header goes first in the buffer, matching getHeader as the first step of
			// getData.
			packHeader(ba);
			ba.write(uin);
			ba.write(item_type);
			ba.write(szMd5Key);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref item_type);
			ba.read(ref szMd5Key);
		}
	}
	public class protoRechargeItemResponse:MsgHead
	{
		public uint item_type;
		public string szMd5Key;
		/// <summary>
		/// Created at construction so getData can Add without a null check; getData appends rather
		/// than clears, so decoding twice into one instance keeps the items from both reads.
		/// </summary>
		public List<DITC_RECHARGE_ITEM> recharge_item = new List<DITC_RECHARGE_ITEM>();
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(item_type);
			ba.write(szMd5Key);
			// The list is sent as a uint count followed by the items; for example 3 items write
			// the value 3 and then 3 groups of 19 fields each.
			uint itemCount = (uint)recharge_item.Count;
			ba.write(itemCount);
			foreach (DITC_RECHARGE_ITEM item in recharge_item)
			{
				// This per-item field order must stay identical to the reads in getData, since the
				// items carry no separators or field tags.
				ba.write(item.recharge_id);
				ba.write(item.name);
				ba.write(item.name_key);
				ba.write(item.pos);
				ba.write(item.icon);
				ba.write(item.type);
				ba.write(item.label);
				ba.write(item.rmb);
				ba.write(item.money);
				ba.write(item.gift_daily);
				ba.write(item.gift_extra);
				ba.write(item.vip);
				ba.write(item.discount);
				ba.write(item.buy_num);
				ba.write(item.Field1);
				ba.write(item.Field2);
				ba.write(item.Field3);
				ba.write(item.Field2_Key);
				ba.write(item.item_typeid);
			}
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			// Starts at zero so that a count of zero read from the stream leaves the loop
			// unexecuted and adds no items.
			uint itemCount = 0u;
			DITC_RECHARGE_ITEM item;
			getHeader(ba);
			ba.read(ref item_type);
			ba.read(ref szMd5Key);
			ba.read(ref itemCount);
			// The iteration count comes straight from the stream, so the number of items added is
			// whatever the sender encoded.
			for (uint i = 0u; i < itemCount; i++)
			{
				// A new instance per iteration gives each list entry its own values instead of
				// carrying fields over from the previous item.
				item = new DITC_RECHARGE_ITEM();
				ba.read(ref item.recharge_id);
				ba.read(ref item.name);
				ba.read(ref item.name_key);
				ba.read(ref item.pos);
				ba.read(ref item.icon);
				ba.read(ref item.type);
				ba.read(ref item.label);
				ba.read(ref item.rmb);
				ba.read(ref item.money);
				ba.read(ref item.gift_daily);
				ba.read(ref item.gift_extra);
				ba.read(ref item.vip);
				ba.read(ref item.discount);
				ba.read(ref item.buy_num);
				ba.read(ref item.Field1);
				ba.read(ref item.Field2);
				ba.read(ref item.Field3);
				ba.read(ref item.Field2_Key);
				ba.read(ref item.item_typeid);
				recharge_item.Add(item);
			}
		}
	}
	public class protoRegisterRequest:MsgHead
	{
		/// <summary>
		/// Sets protocol_id to REGISTER_REQUEST so callers building this message need not set it.
		/// </summary>
		public protoRegisterRequest() { protocol_id = (uint)MsgType.REGISTER_REQUEST; }
		public string msisdn;
		public uint verifyCode;
		public string password;
		public string deviceId;
		public uint source;
		public string channel;
		public uint version;
		public uint language;
		public uint reverse1;
		public string reverse2;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(msisdn);
			ba.write(verifyCode);
			ba.write(password);
			ba.write(deviceId);
			ba.write(source);
			ba.write(channel);
			ba.write(version);
			ba.write(language);
			ba.write(reverse1);
			ba.write(reverse2);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref msisdn);
			ba.read(ref verifyCode);
			ba.read(ref password);
			ba.read(ref deviceId);
			ba.read(ref source);
			ba.read(ref channel);
			ba.read(ref version);
			ba.read(ref language);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
		}
	}
	public class protoRegisterResponse:MsgHead
	{
		public protoRegisterResponse() { }
		/// <summary>
		/// Decodes at once by wrapping the bytes in a ByteArray and calling getData, so the array
		/// must start with the message header.
		/// </summary>
		public protoRegisterResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint result;
		public string note;
		public uint uin;
		public string nick;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(note);
			ba.write(uin);
			ba.write(nick);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref note);
			ba.read(ref uin);
			ba.read(ref nick);
		}
	}
	/// <summary>
	/// Has no constructor setting protocol_id, unlike protoRegisterRequest, so the sender must
	/// assign it.
	/// </summary>
	public class protoRegisterVerifyRequest:MsgHead
	{
		public uint countryCode;
		public string msisdn;
		public uint source;
		public string channel;
		public uint reverse1;
		public string reverse2;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(countryCode);
			ba.write(msisdn);
			ba.write(source);
			ba.write(channel);
			ba.write(reverse1);
			ba.write(reverse2);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref countryCode);
			ba.read(ref msisdn);
			ba.read(ref source);
			ba.read(ref channel);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
		}
	}
	public class protoRegisterVerifyResponse:MsgHead
	{
		/// <summary>
		/// The entire body after the header is this single uint.
		/// </summary>
		public uint result;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
		}
	}
	public class protoReqAuctionHistory:MsgHead
	{
		/// <summary>
		/// The body is itemId followed by indexBegin, and getData reads them back in that order.
		/// </summary>
		public protoReqAuctionHistory() { protocol_id = (uint)MsgType.AUCTION_HISTORY_REQUEST; }
		public uint itemId;
		public uint indexBegin;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(itemId);
			ba.write(indexBegin);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref itemId);
			ba.read(ref indexBegin);
		}
	}
	public class protoReqAuctionItemInfo:MsgHead
	{
		public protoReqAuctionItemInfo() { protocol_id = (uint)MsgType.AUCTION_ITEM_INFO_REQUEST; }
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
	/// <summary>
	/// Same body as protoReqAuctionOnGoing, uin then indexBegin; only the protocol_id set in the
	/// constructor tells the two apart.
	/// </summary>
	public class protoReqAuctionLastPublish:MsgHead
	{
		public protoReqAuctionLastPublish() { protocol_id = (uint)MsgType.AUCTION_LAST_PUBLISH_REQUEST; }
		public uint uin;
		public uint indexBegin;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(indexBegin);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref indexBegin);
		}
	}
	public class protoReqAuctionOnGoing:MsgHead
	{
		/// <summary>
		/// Sets AUCTION_ONGOING_REQUEST; the body layout matches protoReqAuctionLastPublish
		/// exactly.
		/// </summary>
		public protoReqAuctionOnGoing() { protocol_id = (uint)MsgType.AUCTION_ONGOING_REQUEST; }
		public uint uin;
		public uint indexBegin;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(indexBegin);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref indexBegin);
		}
	}
	/// <summary>
	/// Extends the uin and indexBegin layout with a trailing type field, written and read last.
	/// </summary>
	public class protoReqAuctionPublish:MsgHead
	{
		public protoReqAuctionPublish() { protocol_id = (uint)MsgType.AUCTION_PUBLISH_REQUEST; }
		public uint uin;
		public uint indexBegin;
		public uint type;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(indexBegin);
			ba.write(type);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref indexBegin);
			ba.read(ref type);
		}
	}
}
