/*
 * Defines request and response messages of a binary protocol, each a MsgHead subclass with public
 * fields and two overrides. packData writes the header through packHeader, then every field in
 * declaration order, then calls packTail. getData calls getHeader and reads the same fields in the
 * same order, stopping after the last field. The fields carry no names or tags in the buffer, so
 * the write order in packData and the read order in getData must stay identical, and each field's
 * C# type picks which ByteArray overload writes or reads it.
 */
namespace FishStructs
{
	/// <summary>
	/// Unlike EnterSpecifySeatRequest, this class has no constructor that sets protocol_id, so
	/// protocol_id keeps whatever value MsgHead gives it unless the caller assigns one.
	/// </summary>
	public class DesignRoomInfoRequest : MsgHead
	{
		public uint uin;
		public uint room_id;

		/// <summary>
		/// NoInlining only stops the JIT from inlining this method into its callers; it has no
		/// effect on the bytes written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			// The header goes first and packTail last, so any new field write has to sit between
			// these two calls.
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			// Reading mirrors packData up to the last field: header first, then the fields in the
			// order they were written.
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref room_id);
		}
	}
	/// <summary>
	/// Seventeen fields follow the header, mixing uints, strings and one byte, so its layout is the
	/// longest in this namespace and the easiest to misalign when edited.
	/// </summary>
	public class DesignRoomInfoRespone : MsgHead
	{
		public uint room_id;
		public string room_name;
		/// <summary>
		/// room_flag is a byte, so it goes through the byte overload; changing its type would
		/// select a different overload, and any change in width shifts every field after it.
		/// </summary>
		public byte room_flag;
		public uint online_numbers;
		public uint mincoin;
		public string gunlist;
		public uint chage_count;
		public uint maxchage_count;
		public uint openflag;
		public uint lefttime;
		public string endtime;
		public string nexttime;
		public uint staytime;
		public uint cur_cost;
		public uint cur_score;
		public uint user_score;
		public uint user_ranking;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(room_id);
			ba.write(room_name);
			ba.write(room_flag);
			ba.write(online_numbers);
			ba.write(mincoin);
			ba.write(gunlist);
			ba.write(chage_count);
			ba.write(maxchage_count);
			ba.write(openflag);
			ba.write(lefttime);
			// endtime and nexttime are strings, while lefttime and staytime beside them are uint;
			// moving either string changes which overload reads each later position.
			ba.write(endtime);
			ba.write(nexttime);
			ba.write(staytime);
			ba.write(cur_cost);
			ba.write(cur_score);
			ba.write(user_score);
			ba.write(user_ranking);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref room_id);
			ba.read(ref room_name);
			ba.read(ref room_flag);
			ba.read(ref online_numbers);
			ba.read(ref mincoin);
			ba.read(ref gunlist);
			ba.read(ref chage_count);
			ba.read(ref maxchage_count);
			ba.read(ref openflag);
			ba.read(ref lefttime);
			ba.read(ref endtime);
			ba.read(ref nexttime);
			ba.read(ref staytime);
			ba.read(ref cur_cost);
			ba.read(ref cur_score);
			ba.read(ref user_score);
			ba.read(ref user_ranking);
		}
	}
	/// <summary>
	/// uin is a uint while coin, ticket and money are long, so this message uses both the uint and
	/// long overloads.
	/// </summary>
	public class Draw3rdWealthRequest : MsgHead
	{
		public uint uin;
		public long coin;
		public long ticket;
		public long money;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			ba.write(money);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref money);
		}
	}
	/// <summary>
	/// Carries coin, ticket and money, then three left-prefixed counterparts, then two int codes
	/// and a message string, in that order in the buffer.
	/// </summary>
	public class Draw3rdWealthRespone : MsgHead
	{
		public long coin;
		public long ticket;
		public long money;
		public long leftCoin;
		public long leftTicket;
		public long leftMoney;
		public int result;
		public int ret_code;
		public string ret_msg;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(coin);
			ba.write(ticket);
			ba.write(money);
			ba.write(leftCoin);
			ba.write(leftTicket);
			ba.write(leftMoney);
			// result and ret_code are adjacent ints, so swapping their order here and in getData
			// keeps the byte layout unchanged but swaps their meanings.
			ba.write(result);
			ba.write(ret_code);
			ba.write(ret_msg);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref money);
			ba.read(ref leftCoin);
			ba.read(ref leftTicket);
			ba.read(ref leftMoney);
			ba.read(ref result);
			ba.read(ref ret_code);
			ba.read(ref ret_msg);
		}
	}
	/// <summary>
	/// Matches Draw3rdWealthRequest without the money field, so the two layouts are not
	/// interchangeable: decoding one as the other misaligns the fields after ticket or leaves money
	/// unread.
	/// </summary>
	public class DrawWealthRequest : MsgHead
	{
		public uint uin;
		public long coin;
		public long ticket;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref coin);
			ba.read(ref ticket);
		}
	}
	/// <summary>
	/// Ends with result alone and has no money, ret_code or ret_msg fields, unlike
	/// Draw3rdWealthRespone.
	/// </summary>
	public class DrawWealthRespone : MsgHead
	{
		public long coin;
		public long ticket;
		public long leftCoin;
		public long leftTicket;
		public int result;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(coin);
			ba.write(ticket);
			ba.write(leftCoin);
			ba.write(leftTicket);
			ba.write(result);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref leftCoin);
			ba.read(ref leftTicket);
			ba.read(ref result);
		}
	}
	/// <summary>
	/// Carries a single string, test, between the header and the tail.
	/// </summary>
	public class Echo : MsgHead
	{
		public string test;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(test);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref test);
		}
	}
	/// <summary>
	/// code is followed by nine uint fields, reverse1 to reverse9; all ten belong to the layout
	/// that getData reads, so dropping any of them changes the message for both sides.
	/// </summary>
	public class EncryptCodeRespone : MsgHead
	{
		public uint code;
		public uint reverse1;
		public uint reverse2;
		public uint reverse3;
		public uint reverse4;
		public uint reverse5;
		public uint reverse6;
		public uint reverse7;
		public uint reverse8;
		public uint reverse9;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(code);
			ba.write(reverse1);
			ba.write(reverse2);
			ba.write(reverse3);
			ba.write(reverse4);
			ba.write(reverse5);
			ba.write(reverse6);
			ba.write(reverse7);
			ba.write(reverse8);
			ba.write(reverse9);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref code);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
			ba.read(ref reverse3);
			ba.read(ref reverse4);
			ba.read(ref reverse5);
			ba.read(ref reverse6);
			ba.read(ref reverse7);
			ba.read(ref reverse8);
			ba.read(ref reverse9);
		}
	}
	public class EnterSpecifySeatRequest : MsgHead
	{
		/// <summary>
		/// The only class here whose constructor sets protocol_id, taking it from
		/// MsgType.ENTER_SPECIFY_SEAT_REQUEST, so a new instance needs no further setup of that
		/// field before packData.
		/// </summary>
		public EnterSpecifySeatRequest() { protocol_id = (uint)MsgType.ENTER_SPECIFY_SEAT_REQUEST; }
		public uint uin;
		public uint roomId;
		public uint tableId;
		/// <summary>
		/// seatId is a ushort while the other ids are uint, so it is written and read through the
		/// ushort overload.
		/// </summary>
		public ushort seatId;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(roomId);
			ba.write(tableId);
			ba.write(seatId);
			packTail(ba);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomId);
			ba.read(ref tableId);
			ba.read(ref seatId);
		}
	}
	/// <summary>
	/// Holds only an int result after the header.
	/// </summary>
	public class EnterSpecifySeatRespone : MsgHead
	{
		public int result;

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
	public class ErrorRespone : MsgHead
	{
		public ErrorRespone() { }
		/// <summary>
		/// Decodes during construction: it wraps data in a new ByteArray and runs getData, so the
		/// header and error_code are filled before the constructor returns, while the empty
		/// constructor leaves them at their defaults for packing.
		/// </summary>
		public ErrorRespone(byte[] data) { getData(new ByteArray(data)); }

		public int error_code;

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
			ba.read(ref error_code);
		}
	}
}
