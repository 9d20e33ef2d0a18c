/*
 * Request naming a user, a room and a schedule. Its constructor sets the message type that the
 * header carries.
 */
namespace FishStructs {
	public class protoChallengeDynamicRankRequest : MsgHead {
		public protoChallengeDynamicRankRequest() { protocol_id = (uint)MsgType.CHALLENGE_DYNAMIC_RANK_REQUEST; }
		public uint uin; // uin
		public uint roomId; // roomId
		public uint scheduleId; // scheduleId

		/// <summary>
		/// The three ids follow the header in the order getData expects.
		/// </summary>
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
