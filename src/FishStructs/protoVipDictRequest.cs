/*
 * Uses the same layout as the extended VIP dictionary request: header, uin, sign string, then
 * tail.
 */
namespace FishStructs {
	public class protoVipDictRequest:MsgHead {
		public uint uin;
		public string sign;
		public override void packData(ByteArray ba){
			packHeader(ba);
			ba.write(uin);
			ba.write(sign);
			packTail(ba);
		}
		public override void getData(ByteArray ba){
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref sign);
		}
	}
}
