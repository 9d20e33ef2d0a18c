/*
 * Defines request and response messages for item lookups, package item counts, identity info,
 * new-user gifts and recharge items, each derived from MsgHead. Each packData writes the header,
 * then its own fields in a fixed order, then the tail. Each getData reads the header and then the
 * same fields in the same order, so the two methods of a class must list fields identically and
 * match the peer's byte layout. Lists go on the wire as a uint count followed by the elements.
 * Some requests set protocol_id in their constructor, and some responses decode straight from a
 * byte array.
 */
using System.Collections.Generic;
using FishStructs;
using UnityEngine;
namespace FishStructs
{
	/// <summary>
	/// Holds idNo, name and status. It sets no protocol_id of its own, so whoever builds one for
	/// sending has to supply the message type.
	/// </summary>
	public class protoQueryIdInfoRespone : MsgHead
	{
		public string	idNo;
		public string	name;
		public uint status;
		/// <summary>
		/// Writes idNo, name and status between header and tail. The reader below expects exactly
		/// this sequence, so reordering either side shifts every later field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(idNo);
			ba.write(name);
			ba.write(status);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref idNo);
			ba.read(ref name);
			ba.read(ref status);
		}
	}
	public class protoQueryItemInfoBatchRequest : MsgHead
	{
		/// <summary>
		/// Tags the request with the batch item-info message type as soon as it is created, so
		/// callers only fill uin and the id list.
		/// </summary>
		public protoQueryItemInfoBatchRequest() { protocol_id = (uint)MsgType.QUERY_ITEM_INFO_BATCH_REQUEST; }
		public uint				uin;
		public List<uint> vecItemTypeId = new List<uint>();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			// The count goes first so the reader knows how many ids follow. For example, ids [5,
			// 9, 12] are written as 3, 5, 9, 12.
			uint num = (uint)vecItemTypeId.Count;
			ba.write(num);
			foreach (uint current in vecItemTypeId)
			{
				ba.write(current);
			}
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			// Items read here are appended to vecItemTypeId rather than replacing it, so reusing
			// an instance keeps earlier ids. A count of 0 leaves the list as it was.
			uint num = 0u;
			ba.read(ref num);
			for (uint i = 0u; i < num; i++)
			{
				uint item = 0u;
				ba.read(ref item);
				vecItemTypeId.Add(item);
			}
		}
	}
	public class protoQueryItemInfoBatchResponse : MsgHead
	{
		public protoQueryItemInfoBatchResponse() { }
		/// <summary>
		/// Decodes the raw bytes in the constructor, so infoList is already filled when
		/// construction returns. The field initializer runs before this body, so the list exists
		/// for getData to add to.
		/// </summary>
		public protoQueryItemInfoBatchResponse(byte[] data) { getData(new ByteArray(data)); }

		public List<DictItemInfo>	infoList = new List<DictItemInfo>();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			uint num = (uint)infoList.Count;
			ba.write(num);
			// Each entry is written as sixteen fields in a fixed order. getData reads the same
			// sixteen in the same order, so changing an entry's layout means changing both loops
			// together.
			foreach (DictItemInfo b in infoList)
			{
				ba.write(b.itemTypeId);
				ba.write(b.itemName);
				ba.write(b.itemClass);
				ba.write(b.pngUrl);
				ba.write(b.itemDesc);
				ba.write(b.buyPrice);
				ba.write(b.buyCurrencyType);
				ba.write(b.sellPrice);
				ba.write(b.sellCurrencyType);
				ba.write(b.minPresentNum);
				ba.write(b.reverse1);
				ba.write(b.reverse2);
				ba.write(b.reverse3);
				ba.write(b.reverse4);
				ba.write(b.reverse5);
				ba.write(b.reverse6);
			}
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			uint num = 0u;
			ba.read(ref num);
			for (uint i = 0u; i < num; i++)
			{
				// A fresh DictItemInfo per iteration keeps each list entry separate, and its
				// fields are filled in place through ref reads.
				DictItemInfo dictItemInfo = new DictItemInfo();
				ba.read(ref dictItemInfo.itemTypeId);
				ba.read(ref dictItemInfo.itemName);
				ba.read(ref dictItemInfo.itemClass);
				ba.read(ref dictItemInfo.pngUrl);
				ba.read(ref dictItemInfo.itemDesc);
				ba.read(ref dictItemInfo.buyPrice);
				ba.read(ref dictItemInfo.buyCurrencyType);
				ba.read(ref dictItemInfo.sellPrice);
				ba.read(ref dictItemInfo.sellCurrencyType);
				ba.read(ref dictItemInfo.minPresentNum);
				ba.read(ref dictItemInfo.reverse1);
				ba.read(ref dictItemInfo.reverse2);
				ba.read(ref dictItemInfo.reverse3);
				ba.read(ref dictItemInfo.reverse4);
				ba.read(ref dictItemInfo.reverse5);
				ba.read(ref dictItemInfo.reverse6);
				infoList.Add(dictItemInfo);
			}
		}
	}
	public class protoQueryItemInfoRequest : MsgHead
	{
		/// <summary>
		/// Marks this as the single-item info request, so only uin and itemTypeId need filling.
		/// </summary>
		public protoQueryItemInfoRequest() { protocol_id = (uint)MsgType.HALL_QUERY_ITEM_INFO_REQUEST; }
		public uint	uin;
		public uint	itemTypeId;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(itemTypeId);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref itemTypeId);
		}
	}
	/// <summary>
	/// The single-item reply has a different layout from a batch entry. It has no minPresentNum,
	/// stops at reverse4, and reads reverse3 and reverse4 as strings rather than the batch entry's
	/// types, so the two classes cannot share parsing code.
	/// </summary>
	public class protoQueryItemInfoResponse : MsgHead
	{
		public uint	itemTypeId;
		public string	itemName;
		public uint	itemClass;
		public string	pngUrl;
		public string	itemDesc;
		public uint	buyPrice;
		public uint	buyCurrencyType;
		public uint	sellPrice;
		public uint	sellCurrencyType;
		public uint	reverse1;
		public uint	reverse2;
		public string	reverse3;
		public string	reverse4;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(itemTypeId);
			ba.write(itemName);
			ba.write(itemClass);
			ba.write(pngUrl);
			ba.write(itemDesc);
			ba.write(buyPrice);
			ba.write(buyCurrencyType);
			ba.write(sellPrice);
			ba.write(sellCurrencyType);
			ba.write(reverse1);
			ba.write(reverse2);
			ba.write(reverse3);
			ba.write(reverse4);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref itemTypeId);
			ba.read(ref itemName);
			ba.read(ref itemClass);
			ba.read(ref pngUrl);
			ba.read(ref itemDesc);
			ba.read(ref buyPrice);
			ba.read(ref buyCurrencyType);
			ba.read(ref sellPrice);
			ba.read(ref sellCurrencyType);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
			ba.read(ref reverse3);
			ba.read(ref reverse4);
		}
	}
	/// <summary>
	/// Sends only uin, and sets no protocol_id in a constructor, so the type must be assigned
	/// before packing.
	/// </summary>
	public class protoQueryNewUserGiftRequest : MsgHead
	{
		public uint	uin;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	}
	/// <summary>
	/// Reads newuser and then rest_time straight after the header, with no count or optional parts.
	/// </summary>
	public class protoQueryNewUserGiftResponse : MsgHead
	{
		public uint	newuser;
		public uint	rest_time;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(newuser);
			ba.write(rest_time);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref newuser);
			ba.read(ref rest_time);
		}
	}
	public class protoQueryPackageItemNumRequest : MsgHead
	{
		/// <summary>
		/// Fixes the message type to the item-count query, so a new instance needs only uin and
		/// itemTypeId.
		/// </summary>
		public protoQueryPackageItemNumRequest() { protocol_id = (uint)MsgType.HALL_QUERY_ITEM_NUM_REQUEST; }
		public uint	uin;
		public uint	itemTypeId;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(itemTypeId);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref itemTypeId);
		}
	}
	public class protoQueryPackageItemNumResponse : MsgHead
	{
		public protoQueryPackageItemNumResponse() { }
		/// <summary>
		/// Parses the byte array immediately, which suits handlers that receive raw payloads and
		/// want itemTypeId and num at once.
		/// </summary>
		public protoQueryPackageItemNumResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint	itemTypeId;
		public uint	num;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(itemTypeId);
			ba.write(num);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref itemTypeId);
			ba.read(ref num);
		}
	}
	/// <summary>
	/// Packs uin and then item_type. Like the gift request, it leaves protocol_id for the caller to
	/// set.
	/// </summary>
	public class protoQueryRechargeItemRequest : MsgHead
	{
		public uint	uin;
		public uint	item_type;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(item_type);
			packTail(ba);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref item_type);
		}
	}
}
