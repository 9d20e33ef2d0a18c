/*
 * Carries a signed result and a clan id, written between header and tail and read back after the
 * header.
 */
using FishStructs;

namespace FishStructs
{
	public class protoCreateClanResponse : MsgHead
	{
		public int result;

		public uint clanId;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(clanId);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref clanId);
		}
	}
}
