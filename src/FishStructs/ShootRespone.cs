/*
 * Holds a shot reply with uin, order, x, y and is_compute; packData writes the header, those
 * fields and the tail, and getData reads the header and the fields in the same order.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class ShootRespone : MsgHead {
	public ShootRespone() { }
	/// <summary>
	/// Builds an instance directly from received bytes by wrapping them in a ByteArray and decoding
	/// through getData.
	/// </summary>
	public ShootRespone(byte[] data) { getData(new ByteArray(data)); }


	public uint uin ;
	public uint order ;
	public int x ;
	public int y ;
	public int is_compute ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(uin);
		ba.write(order);
		ba.write(x);
		ba.write(y);
		ba.write(is_compute);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref uin);
		ba.read(ref order);
		ba.read(ref x);
		ba.read(ref y);
		ba.read(ref is_compute);
	}

}

}
