/*
 * Sends four strings followed by a uint source after the header. The constructor stamps
 * protocol_id with MsgType.RESET_PASSWD_NEW_REQUEST, so instances built with it carry that id
 * without the caller setting it.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class ResetPasswdNewRequest : MsgHead {
		public ResetPasswdNewRequest():base(){
			protocol_id = (uint)MsgType.RESET_PASSWD_NEW_REQUEST;
		}
		public string msisdn;
		public string channel;
		public string verify_code;
		public string new_passwd;
		public uint source;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(msisdn);
		ba.write(channel);
		ba.write(verify_code);
		ba.write(new_passwd);
		// source is written last, after all four strings, so the reader reaches it only after
		// consuming every string.
		ba.write(source);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref msisdn);
		ba.read(ref channel);
		ba.read(ref verify_code);
		ba.read(ref new_passwd);
		ba.read(ref source);
	}
	}
}
