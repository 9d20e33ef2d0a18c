/*
 * Login request with two strings, uid then user_id; getData must read them in the order packData
 * writes them.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class BaiduClientLoginInRequest : MsgHead
	{
		public string uid;

		public string user_id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uid);
			ba.write(user_id);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uid);
			ba.read(ref user_id);
		}
	}
}
