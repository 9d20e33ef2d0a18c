/*
 * Carries one text note: packData writes the header, the note and the tail, and the byte-array
 * constructor decodes the header and the note through getData.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class StopServerNotice : MsgHead {
	public StopServerNotice() { }
	public StopServerNotice(byte[] data) { getData(new ByteArray(data)); }


	public string note ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(note);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref note);
	}

}

}
