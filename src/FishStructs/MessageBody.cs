/*
 * Binary messages for item use, share rewards, match results, currency, the hall heartbeat,
 * backpack contents and room rank, each a MsgHead subclass that holds its payload in public
 * fields. packData writes the header, then each field in a fixed order, then the tail. getData
 * reads the header and then the same fields in the same order back into the object, and reads no
 * tail. The stream carries no field tags, so the read order in getData must match the write order
 * in packData field for field. The two item-use requests set protocol_id in their constructors;
 * the other classes do not set it here.
 */
using System.Collections.Generic;
namespace FishStructs
{
	/// <summary>
	/// @brief   使用实物奖品请求
	/// </summary>
	public class UseObjectItemRequest : MsgHead
	{
		/// <summary>
		/// Setting protocol_id in the constructor means a freshly built request already carries its
		/// message type before it is packed.
		/// </summary>
		public UseObjectItemRequest() { protocol_id = (uint)MsgType.USE_OBJECT_ITEM_REQUEST; }
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 背包物品ID 
		/// </summary>
		public uint item_id;
		/// <summary>
		/// 物品TYPEID(服务器忽略)
		/// </summary>
		public uint item_typeid;
		/// <summary>
		/// 地址 (max:400)
		/// </summary>
		public string address;
		/// <summary>
		/// 收货人 (max:30)
		/// </summary>
		public string consignee;
		/// <summary>
		/// 手机号 (max:20)
		/// </summary>
		public string phone;
		/// <summary>
		/// Writes in the wire order uin, item_id, item_typeid, address, consignee, phone between
		/// header and tail; getData below depends on this exact order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(item_id);
			ba.write(item_typeid);
			ba.write(address);
			ba.write(consignee);
			ba.write(phone);
			// packTail runs last, after every payload field is already in ba.
			packTail(ba);
		}

		/// <summary>
		/// Reads the header, then fills the fields by ref in the order packData wrote them;
		/// swapping two reads would shift every later field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref item_id);
			ba.read(ref item_typeid);
			// The three strings are read back to back, so each must be consumed fully by ByteArray
			// before the next read starts.
			ba.read(ref address);
			ba.read(ref consignee);
			ba.read(ref phone);
		}
	}
	/// <summary>
	/// @brief   使用实物奖品返回
	/// </summary>
	public class UseObjectItemRespone : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 物品TYPEID
		/// </summary>
		public uint item_typeid;
		/// <summary>
		/// The payload is only uin and item_typeid, the same two-field layout as
		/// UseTelFareItemRespone.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(item_typeid);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref item_typeid);
		}
	}
	/// <summary>
	/// @brief   使用话费请求
	/// </summary>
	public class UseTelFareItemRequest : MsgHead
	{
		/// <summary>
		/// Same pattern as UseObjectItemRequest, with its own message type.
		/// </summary>
		public UseTelFareItemRequest() { protocol_id = (uint)MsgType.USE_TEL_FARE_ITEM_REQUEST; }
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 背包物品ID 
		/// </summary>
		public uint item_id;
		/// <summary>
		/// 物品TYPEID(服务器忽略)
		/// </summary>
		public uint item_typeid ;
		/// <summary>
		/// 手机号 (max:20)
		/// </summary>
		public string msisdn ;
		/// <summary>
		/// 验证号
		/// </summary>
		public uint verify_code ;
		
		/// <summary>
		/// Wire order is uin, item_id, item_typeid, msisdn, verify_code; the string sits before the
		/// last uint, so any change to how strings are encoded shifts verify_code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(item_id);
			ba.write(item_typeid);
			ba.write(msisdn);
			ba.write(verify_code);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref item_id);
			ba.read(ref item_typeid);
			ba.read(ref msisdn);
			ba.read(ref verify_code);
		}
	}
	/// <summary>
	/// @brief   使用话费劵返回
	/// </summary>
	public class UseTelFareItemRespone : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 物品TYPEID
		/// </summary>
		public uint item_typeid;
		/// <summary>
		/// Same two-field layout as UseObjectItemRespone; the two responses differ only by class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(item_typeid);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref item_typeid);
		}
	}
	/// <summary>
	/// @brief   分享领取奖励
	/// </summary>
	public class UserAcceptShareRequest : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 分享玩家ID
		/// </summary>
		public uint share_uin;
		/// <summary>
		/// 分享渠道
		/// </summary>
		public string channel ;
		/// <summary>
		/// Wire order is uin, share_uin, channel; channel is the only string and comes last.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(share_uin);
			ba.write(channel);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref share_uin);
			ba.read(ref channel);
		}
	}
	/// <summary>
	/// @brief   分享领取奖励
	/// </summary>
	public class UserAcceptShareRespone : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// The payload is a single uin.
		/// </summary>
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
	/// @brief   比赛场成绩信息请求
	/// </summary>
	public class UserCompetInfoRequest : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 房间ID
		/// </summary>
		public uint roomId;
		/// <summary>
		/// Wire order is uin, then roomId.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(roomId);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomId);
		}
	}
	/// <summary>
	/// @brief   比赛场成绩信息返回
	/// </summary>
	public class UserCompetInfoRespone : MsgHead
	{
		/// <summary>
		/// 命中的消耗类型(0:金币;1:水晶)
		/// </summary>
		public int costType;
		/// <summary>
		/// 消耗数量
		/// </summary>
		public uint costNum;
		/// <summary>
		/// 排位
		/// </summary>
		public uint rank;
		/// <summary>
		/// 舰船占用
		/// </summary>
		public uint maxScore;
		/// <summary>
		/// reserve is carried through unchanged but still takes its place in the layout, so it must
		/// be written and read to keep both sides aligned.
		/// </summary>
		public uint reserve;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// costType is an int, unlike the uint fields around it, so it goes through ByteArray's
			// int overload; per its field comment 0 means coin and 1 means crystal.
			ba.write(costType);
			ba.write(costNum);
			ba.write(rank);
			ba.write(maxScore);
			ba.write(reserve);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// Reading into an int picks the same int overload that packData used, so the field
			// keeps its width and sign.
			ba.read(ref costType);
			ba.read(ref costNum);
			ba.read(ref rank);
			ba.read(ref maxScore);
			ba.read(ref reserve);
		}
	}
	/// <summary>
	/// @brief 玩家货币返回
	/// </summary>
	public class UserCurrencyRespone : MsgHead
	{
		/// <summary>
		/// Parameterless form for building a reply field by field before packing.
		/// </summary>
		public UserCurrencyRespone() { }
		/// <summary>
		/// Decodes straight from raw bytes by wrapping data in a new ByteArray and running getData,
		/// so the object is filled header first, then uin, money, coin, ticket, trumpet.
		/// </summary>
		public UserCurrencyRespone(byte[] data) { getData(new ByteArray(data)); }

		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 当前水晶数量
		/// </summary>
		public uint money;
		/// <summary>
		/// 当前金币数量
		/// </summary>
		public uint coin;
		/// <summary>
		/// 当前奖券数量
		/// </summary>
		public uint ticket;
		/// <summary>
		/// 当前喇叭数量
		/// </summary>
		public uint trumpet;
		/// <summary>
		/// Five uint fields in the order uin, money, coin, ticket, trumpet.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(money);
			ba.write(coin);
			ba.write(ticket);
			ba.write(trumpet);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref money);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref trumpet);
		}
	}
	/// <summary>
	/// @brief   玩家进入大厅心跳
	/// </summary>
	public class UserEnterHallRequest : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// The heartbeat payload is only the uin.
		/// </summary>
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
	/// @brief 玩家的背包物品信息
	/// </summary>
	public class UserItemRespone : MsgHead
	{
		/// <summary>
		/// 列表
		/// </summary>
		public List<PkgInfo> pkg_list = new List<PkgInfo>();
		/// <summary>
		/// The list goes out as a count followed by that many item_id, item_typeid, num triples.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// For example, two entries produce count 2, then item_id, item_typeid and num of the
			// first, then of the second; an empty list writes only count 0.
			uint count = (uint)pkg_list.Count;
			ba.write(count);
			foreach (PkgInfo info in pkg_list)
			{
				ba.write(info.item_id);
				ba.write(info.item_typeid);
				ba.write(info.num);
			}
			packTail(ba);
		}

		/// <summary>
		/// 解析数据
		/// </summary>
		/// <param name="ba"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// count starts at 0, so a count of 0 on the wire adds no entries.
			uint count = 0;
			ba.read(ref count);
			// The loop runs as many times as the count read from the stream; each pass reads one
			// triple in packing order.
			for (uint i = 0; i < count; i++)
			{
				// Each entry gets a new PkgInfo, so list elements never share an instance.
				PkgInfo info = new PkgInfo();
				ba.read(ref info.item_id);
				ba.read(ref info.item_typeid);
				ba.read(ref info.num);
				// Entries are appended, so anything already in pkg_list stays ahead of the decoded
				// ones; a new object starts with an empty list.
				pkg_list.Add(info);
			}
		}
	}
	/// <summary>
	/// @brief   玩家入场排名请求
	/// </summary>
	public class UserRankRequest : MsgHead
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public uint uin;
		/// <summary>
		/// 房间ID
		/// </summary>
		public uint room_id;
		/// <summary>
		/// Same uin-then-room-id layout as UserCompetInfoRequest.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref room_id);
		}
	}
	/// <summary>
	/// @brief   玩家入场排名返回
	/// </summary>
	public class UserRankRespone : MsgHead
	{
		/// <summary>
		/// 当前房间中我的排名(从1开始)
		/// </summary>
		public uint rank;
		/// <summary>
		/// 当前房间中场次成绩
		/// </summary>
		public uint score;
		/// <summary>
		/// Writes rank then score; per its field comment rank counts from 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(rank);
			ba.write(score);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref rank);
			ba.read(ref score);
		}
	}
}
