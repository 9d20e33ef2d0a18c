/*
 * Request for a challenge room's ranking by user, room and schedule. The constructor fixes the
 * message type, and the three ids follow the header in declaration order.
 */
namespace FishStructs {
	public class protoChallengeRankRequest : MsgHead {
		public protoChallengeRankRequest() { protocol_id = (uint)MsgType.CHALLENGE_RANK_REQUEST; }
		public uint uin; // uin
		public uint roomId; // roomId
		public uint scheduleId; // scheduleId

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(uin);
			ba.write(roomId);
			ba.write(scheduleId);
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomId);
			ba.read(ref scheduleId);
		}
	}
}
