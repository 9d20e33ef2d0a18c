/*
 * Reply to a clan expel request: a single signed result code written after the header and read
 * back from the same place.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoClanExpelMemberResponse : MsgHead
	{
		public int result;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
		}
	}
}
