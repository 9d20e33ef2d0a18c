/*
 * Carries a single uint flag; packData writes it between header and tail, and getData reads the
 * header and then that flag.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class ShootSelfRespone : MsgHead {

	public uint flag ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(flag);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref flag);
	}

}

}
