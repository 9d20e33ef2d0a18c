/*
 * Carries a uin and a fish instance id; packData writes the header, both fields, then the tail,
 * and getData reads them back in that order.
 */
namespace FishStructs {
	public class protoUserTrackFishNotify:MsgHead {
		public protoUserTrackFishNotify() { protocol_id = (uint)MsgType.USER_TRACK_FISH_NOTIFY; }
		public uint uin;
		public uint fishInsId;
		public override void packData(ByteArray ba){
			packHeader(ba);
			ba.write(uin);
			ba.write(fishInsId);
			packTail(ba);
		}
		public override void getData(ByteArray ba){
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref fishInsId);
		}
	}
}
