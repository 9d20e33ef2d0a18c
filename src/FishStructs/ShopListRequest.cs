/*
 * Encodes a shop list request as the header, a uint uin and the tail; getData reads the header and
 * then uin.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class ShopListRequest : MsgHead {

	public uint uin ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(uin);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref uin);
	}

}

}
