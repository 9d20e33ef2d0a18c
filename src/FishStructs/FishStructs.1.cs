/*
 * Defines request and response messages for a recharge, a client-closing error, coin and
 * competition rankings, and event task completion, each a MsgHead subclass that turns its public
 * fields into bytes and back through a ByteArray. packData writes the header from MsgHead, then
 * the fields in a fixed order, then the tail. getData reads the header and then the same fields in
 * the same order, so the two methods of a class must always be changed together. List fields go on
 * the wire as a uint count followed by each entry's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FishStructs
{
	///充值
	public class ClientRechargeRequest: MsgHead
	{
        /// <summary>
        /// 充值金额
        /// </summary>
		public uint		mz;
        /// <summary>
        /// 手机号
        /// </summary>
		public string		mob;
        /// <summary>
        /// 唯一标识符
        /// </summary>
		public string		uid;
        /// <summary>
        /// SIM卡唯一标识符
        /// </summary>
		public string		imsi;
        /// <summary>
        /// 手机硬件UIID
        /// </summary>
		public string		imei;
        /// <summary>
        /// 手机IP地址
        /// </summary>
		public string		ip;



		/// <summary>
		/// Writes the header, then the amount and the five strings in declared order, then the
		/// tail; a reader must take them in exactly this sequence or every later field is read from
		/// the wrong bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			// The header must come first because getHeader is the first thing getData consumes.
			packHeader(ba);
			ba.write(mz);
			ba.write(mob);
			ba.write(uid);
			ba.write(imsi);
			ba.write(imei);
			ba.write(ip);
			// The tail is written after the last field; getData reads no tail, so it stops once
			// the last field is read.
			packTail(ba);
		}


		/// <summary>
		/// Mirrors packData: header first, then mz, mob, uid, imsi, imei and ip, in the order they
		/// were written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out mz);
			ba.read(out mob);
			ba.read(out uid);
			ba.read(out imsi);
			ba.read(out imei);
			ba.read(out ip);
		}

	}

	///充值回应
	public class ClientRechargeRespone: MsgHead
	{
        /// <summary>
        /// 0成功
        /// </summary>
		public uint		result;
        /// <summary>
        /// 发送数据,解密后内容，可选项
        /// </summary>
		public string		data;
        /// <summary>
        /// 1是有效的 2是无效的 0是未查到记录.byte，可选项
        /// </summary>
		public uint		type;
        /// <summary>
        /// 需要client修改的数据  可选项
        /// </summary>
		public string		editdata;
        /// <summary>
        /// 订单序号，可选项
        /// </summary>
		public string		sernumber;
        /// <summary>
        /// 传回的校验信息，可选项
        /// </summary>
		public string		idfyflag;
        /// <summary>
        /// 需要做的操作，变更，新增，其它 可选项
        /// </summary>
		public uint		opcode;



		/// <summary>
		/// Writes all seven fields even where the doc comments call them optional; an unset field
		/// is still written, so the layout never depends on which values are present.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(data);
			ba.write(type);
			ba.write(editdata);
			ba.write(sernumber);
			ba.write(idfyflag);
			ba.write(opcode);
			packTail(ba);
		}


		/// <summary>
		/// Reads back the seven fields in the same order that packData writes them: result, data,
		/// type, editdata, sernumber, idfyflag, opcode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out result);
			ba.read(out data);
			ba.read(out type);
			ba.read(out editdata);
			ba.read(out sernumber);
			ba.read(out idfyflag);
			ba.read(out opcode);
		}

	}

	/// 关闭客户端 显示 
	public class CloseClientErrorRespone: MsgHead
	{
        public CloseClientErrorRespone() { }
        /// <summary>
        /// Decodes the given bytes at once, so error_code is filled in as soon as the object
        /// exists.
        /// </summary>
        public CloseClientErrorRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// 错误码
        /// </summary>
		public int		error_code;



		/// <summary>
		/// Body is only the signed error_code, between header and tail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(error_code);
			packTail(ba);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out error_code);
		}

	}

	///请求排行榜
	public class CoinRankRequest: MsgHead
	{
        /// <summary>
        /// This request sets its protocol_id itself at construction, so a new instance is already
        /// tagged as COIN_RANK_REQUEST before packing.
        /// </summary>
        public CoinRankRequest() { protocol_id = (uint)MsgType.COIN_RANK_REQUEST; }
        /// <summary>
        /// 玩家Id
        /// </summary>
		public uint		uin;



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
			ba.read(out uin);
		}

	}

	///返回排行榜
	public class CoinRankRespone: MsgHead
	{
		public CoinRankRespone() { }
		public CoinRankRespone(byte[] data) { getData(new ByteArray(data)); }

		/// <summary>
		/// Starts as an empty list, so packing a fresh instance writes a count of 0 and no entries.
		/// </summary>
		public List<RankInfo>		rank_list = new List<RankInfo>();
		public uint		rank;



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// The entry count goes first as a uint so the reader knows how many five-field entries
			// follow.
			ba.write((uint)rank_list.Count);
			foreach (RankInfo o in rank_list)
			{
				// Entry order here is uin, rank, nick, score, begin_time; it differs from the
				// NewRankInfoVip order used by the competition rankings.
				ba.write(o.uin);
				ba.write(o.rank);
				ba.write(o.nick);
				ba.write(o.score);
				ba.write(o.begin_time);
			}
			// The player's own rank follows the whole list, so the reader can only reach it after
			// consuming every entry.
			ba.write(rank);
			packTail(ba);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			uint count = 0u;

			getHeader(ba);
			// Example: a count of 2 runs the loop for i = 0 and 1, reading ten fields; a count of
			// 0 skips the loop and goes straight to rank.
			ba.read(out count);
			for (uint i = 0u; i < count; i++)
			{
				RankInfo o = new RankInfo();
				ba.read(out o.uin);
				ba.read(out o.rank);
				ba.read(out o.nick);
				ba.read(out o.score);
				ba.read(out o.begin_time);
				// Entries are appended to whatever rank_list already holds, so decoding twice into
				// one instance keeps the earlier entries.
				rank_list.Add(o);
			}
			ba.read(out rank);
		}

	}

    ///播广播请求;
    public class CompetBroadcastRespone : MsgHead
	{
        /// <summary>
        /// 传回的校验信息，可选项
        /// </summary>
		public string		data;
		/// <summary>
		/// Written after data, so the room id sits at the end of the body.
		/// </summary>
		public uint		roomid;



		/// <summary>
		/// Body is the data string followed by roomid.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(data);
			ba.write(roomid);
			packTail(ba);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out data);
			ba.read(out roomid);
		}

	}

	///请求排行榜
	public class CompetRankRequest: MsgHead
	{
        /// <summary>
        /// 玩家Id
        /// </summary>
		public uint		uin;
        /// <summary>
        /// 房间Id
        /// </summary>
		public uint		roomId;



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
			ba.read(out uin);
			ba.read(out roomId);
		}

	}

	///返回排行榜
	public class CompetRankRespone : MsgHead
	{
		/// <summary>
		/// Each entry carries uin, nick, score, rank and vip; unlike CoinRankRespone there is no
		/// extra field after the list.
		/// </summary>
		public List<NewRankInfoVip> rankList = new List<NewRankInfoVip>();



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// Count prefix first; with an empty list only this 0 is written before the tail.
			ba.write((uint)rankList.Count);
			foreach (NewRankInfoVip o in rankList)
			{
				ba.write(o.uin);
				ba.write(o.nick);
				ba.write(o.score);
				ba.write(o.rank);
				ba.write(o.vip);
			}
			packTail(ba);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			uint count = 0u;

			getHeader(ba);
			ba.read(out count);
			// The loop runs exactly count times and trusts that many entries follow in the buffer.
			for (uint i = 0u; i < count; i++)
			{
				NewRankInfoVip o = new NewRankInfoVip();
				ba.read(out o.uin);
				ba.read(out o.nick);
				ba.read(out o.score);
				ba.read(out o.rank);
				ba.read(out o.vip);
				// Appends rather than replaces, so rankList should be empty before decoding.
				rankList.Add(o);
			}
		}

	}

    ///随机取top3;
    public class CompetTopThreeRequest : MsgHead
	{
        /// <summary>
        /// 玩家Id
        /// </summary>
		public uint		uin;
        /// <summary>
        /// 房间Id
        /// </summary>
		public uint		roomId;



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
			ba.read(out uin);
			ba.read(out roomId);
		}

	}

    /// 返回排行榜Top 3;
    public class CompetTopThreeRespone : MsgHead
	{
		/// <summary>
		/// Same wire layout as CompetRankRespone: a uint count, then uin, nick, score, rank and vip
		/// per entry.
		/// </summary>
		public List<NewRankInfoVip> rankList = new List<NewRankInfoVip>();



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// Writes the entry count however many entries the list holds.
			ba.write((uint)rankList.Count);
			foreach (NewRankInfoVip o in rankList)
			{
				ba.write(o.uin);
				ba.write(o.nick);
				ba.write(o.score);
				ba.write(o.rank);
				ba.write(o.vip);
			}
			packTail(ba);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			uint count = 0u;

			getHeader(ba);
			ba.read(out count);
			for (uint i = 0u; i < count; i++)
			{
				NewRankInfoVip o = new NewRankInfoVip();
				ba.read(out o.uin);
				ba.read(out o.nick);
				ba.read(out o.score);
				ba.read(out o.rank);
				ba.read(out o.vip);
				rankList.Add(o);
			}
		}
	}

	/// <summary>
	/// Request naming a player and a task; its body is uin then task_id.
	/// </summary>
	public class CompleteEventTaskRequest: MsgHead
	{
        /// <summary>
        /// 玩家ID
        /// </summary>
		public uint		uin;
        /// <summary>
        /// 任务ID
        /// </summary>
		public uint		task_id;



		/// <summary>
		/// Header, uin, task_id, tail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(task_id);
			packTail(ba);
		}


		/// <summary>
		/// Reads uin before task_id, matching the write order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out task_id);
		}

	}

}
