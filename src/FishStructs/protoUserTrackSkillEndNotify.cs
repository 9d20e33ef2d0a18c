/*
 * Holds only a uin; the byte-array constructor wraps the bytes in a ByteArray and runs getData,
 * which reads the header and then the uin.
 */
namespace FishStructs {
	public class protoUserTrackSkillEndNotify:MsgHead {
		public protoUserTrackSkillEndNotify() { }
		public protoUserTrackSkillEndNotify(byte[] data) { getData(new ByteArray(data)); }

		public uint uin;
		public override void packData(ByteArray ba){
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}
		public override void getData(ByteArray ba){
			getHeader(ba);
			ba.read(ref uin);
		}
	}
}
