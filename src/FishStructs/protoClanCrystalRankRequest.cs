/*
 * Clan crystal rank request with a single uint type field written between header and tail and read
 * after the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoClanCrystalRankRequest : MsgHead
	{
		public uint type;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(type);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref type);
		}
	}
}
