/*
 * Clan expel-member request with three uint fields, uin, clanId and other, packed between header
 * and tail and read back after the header in that order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoClanExpelMemberRequest : MsgHead
	{
		public uint uin;

		public uint clanId;

		public uint other;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(other);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref clanId);
			ba.read(ref other);
		}
	}
}
