/*
 * Holds a single int result after the header. The byte[] constructor wraps the buffer in a
 * ByteArray and runs getData, so the header and result are filled as soon as the object is built.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class ResetPasswdNewRespone : MsgHead {
		public ResetPasswdNewRespone(byte[] data) : this() { getData(new ByteArray(data)); }

		public ResetPasswdNewRespone():base(){
		}
		public int result;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(result);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref result);
	}
	}
}
