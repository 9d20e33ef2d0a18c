/*
 * Sends three strings after the header: msisdn, verify_code and new_passwd. Unlike
 * ResetPasswdNewRequest, it has no channel or source field and its constructor sets no
 * protocol_id.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class ResetPasswdRequest : MsgHead {
		public ResetPasswdRequest():base(){
		}
		public string msisdn;
		public string verify_code;
		public string new_passwd;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(msisdn);
		ba.write(verify_code);
		ba.write(new_passwd);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref msisdn);
		ba.read(ref verify_code);
		ba.read(ref new_passwd);
	}
	}
}
