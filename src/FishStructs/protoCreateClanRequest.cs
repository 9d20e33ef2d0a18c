/*
 * Packs and reads a clan-creation request: a uin followed by four strings.
 */
using FishStructs;

namespace FishStructs
{
	public class protoCreateClanRequest : MsgHead
	{
		public uint uin;

		public string clanName;

		public string clanImg;

		public string notice;

		public string passwd;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(clanName);
			ba.write(clanImg);
			ba.write(notice);
			ba.write(passwd);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			// Reads in the write order; swapping any two of these calls would put each string into
			// the wrong field.
			ba.read(ref clanName);
			ba.read(ref clanImg);
			ba.read(ref notice);
			ba.read(ref passwd);
		}
	}
}
