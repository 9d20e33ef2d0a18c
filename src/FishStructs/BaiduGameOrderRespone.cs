/*
 * Order response of a signed int result followed by an orderId string, written and read in that
 * order.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class BaiduGameOrderRespone : MsgHead
	{
		public int result;

		public string orderId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(orderId);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref orderId);
		}
	}
}
