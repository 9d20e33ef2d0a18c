/*
 * Holds a broadcast made of a uint type and a string payload named data, written between header
 * and tail and read after the header in the same order.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class SystemBroadcastRespone : MsgHead {
	public SystemBroadcastRespone() { }
	/// <summary>
	/// Decodes received bytes immediately through getData.
	/// </summary>
	public SystemBroadcastRespone(byte[] data) { getData(new ByteArray(data)); }


	public uint type ;
	public string data ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(type);
		ba.write(data);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref type);
		ba.read(ref data);
	}

}

}
