/*
 * Reply to a clan password change holding only a signed result code, packed after the header and
 * read back there.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoChangeClanPasswdResponse : MsgHead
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
