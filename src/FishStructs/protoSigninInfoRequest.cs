/*
 * Sign-in info request holding only uin. Its constructor sets protocol_id to the sign-in info
 * type, and packData and getData write and read uin around the header.
 */
namespace FishStructs
{
	using System.Runtime.CompilerServices;

	public class protoSigninInfoRequest : MsgHead
	{
		public protoSigninInfoRequest() { protocol_id = (uint)MsgType.SIGNIN_INFO_REQUEST; }
		public uint uin;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out uin);
		}
	}
}
