/*
 * Packs one uin between header and tail and reads it back after the header; the wire layout is the
 * same as ShopListRequest's.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class ShopListNewRequest : MsgHead {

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
