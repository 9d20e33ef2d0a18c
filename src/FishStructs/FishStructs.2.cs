/*
 * Defines message classes that serialize their public fields to and from a ByteArray, pairing
 * requests with responses for ranking lists, orders, recharges and payment results. Every packData
 * writes the inherited header, then the fields in declaration order, then the tail. Every getData
 * reads the header and then the same fields in the same order, and reads no tail. Writer and
 * reader must stay in lockstep, so adding, removing or reordering a field has to be mirrored in
 * both methods and on whatever peer parses these bytes.
 */
using UnityEngine;

namespace FishStructs
{
	#region AllRankRequest
	/// <summary>
	/// Carries uin and room_id; its body is those two uints in that order.
	/// </summary>
	public class AllRankRequest : MsgHead
	{
		public	uint	uin = 0;
		public	uint	room_id = 0;
		
		/// <summary>
		/// NoInlining stops the JIT from inlining this method; the same attribute sits on every
		/// pack and read method in these classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			// The header goes first because getData calls getHeader before it reads any field.
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			// The tail follows the last field; getData has no matching read, so reading stops
			// after room_id.
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// These reads mirror the write order in packData; since both fields are uints,
			// swapping the lines would silently exchange the two values rather than fail.
			ba.read(ref uin);
			ba.read(ref room_id);
		}
	}
	#endregion
	
	#region AllRankRespone
	/// <summary>
	/// Holds a variable-length list of RankInfo entries, encoded as a count prefix followed by each
	/// entry's fields.
	/// </summary>
	public class AllRankRespone : MsgHead
	{
		public System.Collections.Generic.List<RankInfo>	rank_list = new System.Collections.Generic.List<RankInfo>();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// The count is written as a uint so the reader knows how many entries follow; an empty
			// list writes 0 and no entries.
			uint num = (uint)this.rank_list.Count;
			ba.write(num);
			foreach (RankInfo current in this.rank_list)
			{
				// Each entry is five fields in fixed order: uin, rank, nick, score, begin_time.
				// Two entries therefore produce the count 2 followed by ten field values.
				ba.write(current.uin);
				ba.write(current.rank);
				ba.write(current.nick);
				ba.write(current.score);
				ba.write(current.begin_time);
			}
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			uint num = 0;
			getHeader(ba);
			ba.read(ref num);
			// Loops exactly num times, so a count of 0 leaves rank_list as it was.
			for (uint i = 0; i < num; i += 1u)
			{
				// A new RankInfo is made for each entry, so every list element is a separate
				// object filled by the ref reads.
				RankInfo ri = new RankInfo();
				ba.read(ref ri.uin);
				ba.read(ref ri.rank);
				ba.read(ref ri.nick);
				ba.read(ref ri.score);
				ba.read(ref ri.begin_time);
				// Entries are appended rather than replacing earlier ones, so calling getData
				// twice on the same instance leaves both sets in rank_list.
				rank_list.Add(ri);
			}
		}
	}
	#endregion

	#region AnzhiOrderRequest
	/// <summary>
	/// Order request: two uints, two strings, then one more uint; the strings start as empty rather
	/// than null.
	/// </summary>
	public class AnzhiOrderRequest : MsgHead
	{
		public	uint	uin = 0;
		public	uint	amount = 0;
		public	string	channel = "";
		public	string	deviceid = "";
		public	uint	source = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(amount);
			// The strings sit between uint fields, so the reader must take channel and deviceid as
			// strings at exactly these positions before it reaches source.
			ba.write(channel);
			ba.write(deviceid);
			ba.write(source);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref amount);
			ba.read(ref channel);
			ba.read(ref deviceid);
			ba.read(ref source);
		}
	}
	#endregion
	
	#region AnzhiOrderRespone
	public class AnzhiOrderRespone : MsgHead
	{
		/// <summary>
		/// Here result is a signed int, while the recharge and payment-result responses below carry
		/// an unsigned result, so each reader must use the type its own class declares.
		/// </summary>
		public	int	    result = 0;
		public	string	orderId = "";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(orderId);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref orderId);
		}
	}
	#endregion
	
	#region AnzhiResultRequest
	/// <summary>
	/// The whole body is the single string field data.
	/// </summary>
	public class AnzhiResultRequest : MsgHead
	{
		public	string	data = "";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(data);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref data);
		}
	}
	#endregion
	
	#region AnzhiResultRespone
	/// <summary>
	/// The body is a single signed int, result.
	/// </summary>
	public class AnzhiResultRespone : MsgHead
	{
		public	int	result = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
		}
	}
	#endregion
	
	#region AppleClientRechargeRequest
	/// <summary>
	/// Recharge request: money as a uint, followed by uid and clientip as strings.
	/// </summary>
	public class AppleClientRechargeRequest : MsgHead
	{
		public	uint	money = 0;
		public	string	uid = "";
		public	string	clientip = "";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(money);
			ba.write(uid);
			ba.write(clientip);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref money);
			ba.read(ref uid);
			ba.read(ref clientip);
		}
	}
	#endregion
	
	#region AppleClientRechargeResponse
	/// <summary>
	/// This field layout matches the payment-result response further down: uid, orderid, result as
	/// a uint, then errmsg.
	/// </summary>
	public class AppleClientRechargeResponse : MsgHead
	{
		public	string	uid = "";
		public	string	orderid = "";
		public	uint	result = 0;
		public	string	errmsg = "";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uid);
			ba.write(orderid);
			ba.write(result);
			ba.write(errmsg);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uid);
			ba.read(ref orderid);
			ba.read(ref result);
			ba.read(ref errmsg);
		}
	}
	#endregion
	
	#region ApplePayResultRequest
	/// <summary>
	/// Sends uid, orderid and receipt_data as three strings in that order.
	/// </summary>
	public class ApplePayResultRequest : MsgHead
	{
		public	string	uid = "";
		public	string	orderid = "";
		public	string	receipt_data = "";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uid);
			ba.write(orderid);
			ba.write(receipt_data);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uid);
			ba.read(ref orderid);
			ba.read(ref receipt_data);
		}
	}
	#endregion
	
	#region ApplePayResultResponse
	/// <summary>
	/// Reads and writes the same four fields as the recharge response above, in the same order.
	/// </summary>
	public class ApplePayResultResponse : MsgHead
	{
		public	string	uid = "";
		public	string	orderid = "";
		public	uint	result = 0;
		public	string	errmsg = "";
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uid);
			ba.write(orderid);
			ba.write(result);
			ba.write(errmsg);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uid);
			ba.read(ref orderid);
			ba.read(ref result);
			ba.read(ref errmsg);
		}
	}
	#endregion

	#region ArenaRankRequest
	/// <summary>
	/// Extends the two-field ranking request with date_flag, written as a third uint after room_id.
	/// </summary>
	public class ArenaRankRequest : MsgHead
	{
		public	uint	uin = 0;
		public	uint	room_id = 0;
		public	uint	date_flag = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			ba.write(date_flag);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref room_id);
			ba.read(ref date_flag);
		}
	}
	#endregion

	#region ArenaRankRequestNew
	/// <summary>
	/// The body is the same as ArenaRankRequest; the only difference is that the constructor
	/// presets protocol_id.
	/// </summary>
	public class ArenaRankRequestNew : MsgHead
	{
		/// <summary>
		/// protocol_id is set when the object is built, so callers need not assign it; the other
		/// classes here do not set it themselves.
		/// </summary>
		public ArenaRankRequestNew() { protocol_id = (uint)MsgType.ARENA_RANK_REQUEST_NEW; }
		public	uint	uin = 0;
		public	uint	room_id = 0;
		public	uint	date_flag = 0;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			ba.write(date_flag);
			packTail(ba);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			// Reads the three uints back in write order: uin, room_id, date_flag.
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref room_id);
			ba.read(ref date_flag);
		}
	}
	#endregion
}
