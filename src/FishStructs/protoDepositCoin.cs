/*
 * Serializes a deposit of coin into a clan (uin, clan id, amount) and its reply (signed result,
 * fund pool). Both types write header, fields, tail, and read header then fields in the same
 * order.
 */
using FishStructs;

namespace FishStructs
{
	public class protoDepositCoinRequest : MsgHead
	{
		public uint uin;

		public uint clanId;

		public uint coin;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(coin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref clanId);
			ba.read(ref coin);
		}
	}
	public class protoDepositCoinResponse : MsgHead
	{
		public int result;

		public uint fundPool;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// result is an int and fundPool a uint, so packing and reading must use matching types
			// to keep the layout aligned.
			ba.write(result);
			ba.write(fundPool);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref fundPool);
		}
	}
}
