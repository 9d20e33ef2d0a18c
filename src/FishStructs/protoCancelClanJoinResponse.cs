/*
 * Reply with a signed result and a clan id; packData and getData must keep the same field order to
 * stay compatible.
 */
namespace FishStructs {
	public class protoCancelClanJoinResponse : MsgHead {
		public int result; // result
		public uint clanId; // clanId

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(result);
			ba.write(clanId);
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref clanId);
		}
	}
}
