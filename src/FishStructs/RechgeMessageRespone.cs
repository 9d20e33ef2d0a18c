/*
 * Writes a uint result and a string data between the header and the tail. Reordering the fields in
 * only one of the two methods would misalign them on read.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RechgeMessageRespone : MsgHead {
		public RechgeMessageRespone():base(){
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
