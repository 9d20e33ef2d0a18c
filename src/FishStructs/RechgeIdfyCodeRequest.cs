/*
 * Carries two strings, orderid and then code, after the message header. packData and getData must
 * keep this order because the strings are read back by position.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RechgeIdfyCodeRequest : MsgHead {
		public RechgeIdfyCodeRequest():base(){
		}
		public string orderid;
		public string code;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(orderid);
		ba.write(code);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref orderid);
		ba.read(ref code);
	}
	}
}
