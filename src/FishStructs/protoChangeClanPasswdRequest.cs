/*
 * Clan password change request: uin, clanId, the current passwd and newpasswd, serialized between
 * header and tail and read back after the header in that same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoChangeClanPasswdRequest : MsgHead
	{
		public uint uin;

		public uint clanId;

		public string passwd;

		public string newpasswd;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(passwd);
			ba.write(newpasswd);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref clanId);
			ba.read(ref passwd);
			ba.read(ref newpasswd);
		}
	}
}
