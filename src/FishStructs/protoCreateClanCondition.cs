/*
 * Serializes a one-field request holding a uin, and its reply of four unsigned values, to and from
 * a ByteArray. Each packData writes the header, then the fields, then the tail. getData reads the
 * header and then the fields in the write order.
 */
using FishStructs;

namespace FishStructs
{
	public class protoCreateClanConditionReq : MsgHead
	{
		public uint uin;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	}
	public class protoCreateClanConditionResp : MsgHead
	{
		public uint vip;

		public uint costType;

		public uint costNum;

		public uint joinVip;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(vip);
			ba.write(costType);
			ba.write(costNum);
			ba.write(joinVip);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref vip);
			ba.read(ref costType);
			ba.read(ref costNum);
			ba.read(ref joinVip);
		}
	}
}
