/*
 * Clan member list request; packData writes uin, clanId, the name string, page and type between
 * header and tail, and getData reads them after the header in that same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoClanMemberListRequest : MsgHead
	{
		public uint uin;
		public uint clanId;
		public string name;
		public uint page;
		public uint type;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(name);
			ba.write(page);
			ba.write(type);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref clanId);
			ba.read(ref name);
			ba.read(ref page);
			ba.read(ref type);
		}
	}
}
