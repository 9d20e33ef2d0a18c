/*
 * Has the same uin and fish instance id layout as the track-fish notify, but the default
 * constructor leaves protocol_id unset, and the byte-array constructor decodes received bytes
 * through getData.
 */
namespace FishStructs{
	public class protoUserTrackFishNotifySync:MsgHead{
		public protoUserTrackFishNotifySync() { }
		public protoUserTrackFishNotifySync(byte[] data) { getData(new ByteArray(data)); }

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
