/*
 * Encodes a gift shop login request holding one uin. The constructor sets the message type,
 * packData writes header, uin and tail, and getData reads the header and uin.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GiftShopLoginRequest : MsgHead
	{
		public GiftShopLoginRequest() { protocol_id = (uint)MsgType.GIFTSHOP_LOGIN_REQUEST; }
		public uint uin;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
		}
	}
}
