/*
 * Request for the challenge room list, carrying a user id and a room flag; the constructor sets
 * the message type the header carries.
 */
namespace FishStructs {
	public class protoChallengeListRequest : MsgHead {
		public protoChallengeListRequest() { protocol_id = (uint)MsgType.CHALLENGE_LIST_REQUEST; }
		public uint uin; // uin
		public uint roomFlag; // roomFlag

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(uin);
			ba.write(roomFlag);
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomFlag);
		}
	}
}
