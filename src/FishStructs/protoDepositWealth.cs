/*
 * Serializes a wealth deposit for a uin: four long amounts, answered by a reply holding the
 * deposited amounts, the remaining balances and a result. Each type writes header, fields, tail,
 * and getData reads the header and then the fields in the write order.
 */
using FishStructs;

namespace FishStructs
{
	public class protoDepositWealthRequest : MsgHead
	{
		public uint uin;

		public long coin;

		public long ticket;

		public long fishCoin;

		public long fishTicket;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			ba.write(fishCoin);
			ba.write(fishTicket);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref fishCoin);
			ba.read(ref fishTicket);
		}
	}
	public class protoDepositWealthRespone : MsgHead
	{
		public uint uin;

		public long coin;

		public long ticket;

		public long leftCoin;

		public long leftTicket;

		/// <summary>
		/// Unlike the other replies here, result is written last, after the balances, and getData
		/// reads it last to match.
		/// </summary>
		public int result;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			ba.write(leftCoin);
			ba.write(leftTicket);
			ba.write(result);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref leftCoin);
			ba.read(ref leftTicket);
			ba.read(ref result);
		}
	}
}
