/*
 * Login response of a uint result followed by a string data field, read back in exactly the order
 * written.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class BaiduClientLoginInRespone : MsgHead
	{
		public uint result;

		public string data;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(data);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref data);
		}
	}
}
