/*
 * Message carrying a user id and a clan id after the header; getData reads them in the order
 * packData writes them.
 */
namespace FishStructs {
	public class protoCancelClanJoinRequest : MsgHead {
		public uint uin; // uin
		public uint clanId; // clanId

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref clanId);
		}
	}
}
