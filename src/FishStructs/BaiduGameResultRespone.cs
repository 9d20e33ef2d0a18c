/*
 * Result response carrying one string result, packed between header and tail and read back after
 * the header.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class BaiduGameResultRespone : MsgHead
	{
		public string result;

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
