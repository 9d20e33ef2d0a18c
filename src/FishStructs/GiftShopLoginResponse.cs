/*
 * Replies to a gift shop login with a uin and two strings, token and reserve. The byte[]
 * constructor decodes at once, and getData reads uin, token and reserve after the header in the
 * order packData writes them.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GiftShopLoginResponse : MsgHead
	{
		public GiftShopLoginResponse() { }
		public GiftShopLoginResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint uin;

		public string token;

		public string reserve;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(token);
			ba.write(reserve);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out token);
			ba.read(out reserve);
		}
	}
}
