/*
 * Writes a uint result and then a string data between the header and the tail. getData reads the
 * header, result and data in that order and reads no tail.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RechgeIdfyCodeRespone : MsgHead {
		public RechgeIdfyCodeRespone():base(){
		}
		public uint result;
		public string data;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(result);
		ba.write(data);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref result);
		ba.read(ref data);
	}
	}
}
