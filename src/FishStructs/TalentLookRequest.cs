/*
 * Sends uin and roomId, in that order, between header and tail; getData reads the header and those
 * two fields back.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class TalentLookRequest : MsgHead {

	public uint uin ;
	public uint roomId ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(uin);
		ba.write(roomId);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref uin);
		ba.read(ref roomId);
	}

}

}
