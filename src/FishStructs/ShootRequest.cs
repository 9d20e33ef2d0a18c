/*
 * Serializes a shot message: packData writes the header, then uin, order, x, y and is_robot, then
 * the tail, and getData reads the header and those five fields back in the same order.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class ShootRequest : MsgHead {
	/// <summary>
	/// Presets protocol_id to SHOOTREQUEST, so callers need not set the message type.
	/// </summary>
	public ShootRequest() { protocol_id = (uint)MsgType.SHOOTREQUEST; }

	public uint uin ;
	public uint order ;
	public int x ;
	public int y ;
	public int is_robot ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(uin);
		ba.write(order);
		ba.write(x);
		ba.write(y);
		ba.write(is_robot);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref uin);
		ba.read(ref order);
		ba.read(ref x);
		ba.read(ref y);
		ba.read(ref is_robot);
	}

}

}
