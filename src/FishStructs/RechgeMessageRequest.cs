/*
 * Wraps one string, orderid, between the message header and the tail on write. On read, getData
 * takes the header and then the string.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RechgeMessageRequest : MsgHead {
		public RechgeMessageRequest():base(){
		}
		public string orderid;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(orderid);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref orderid);
	}
	}
}
