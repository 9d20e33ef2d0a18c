/*
 * Packs a name string and then a data string between the header and the tail. getData reads them
 * back by position, name first, so swapping them on one side would silently swap the values.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RecvMsgRespone : MsgHead {
		public RecvMsgRespone():base(){
		}
		public string name;
		public string data;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(name);
		ba.write(data);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref name);
		ba.read(ref data);
	}
	}
}
