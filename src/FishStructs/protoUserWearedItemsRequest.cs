/*
 * Carries a single uin and sets the weared-items request type at construction; packData writes the
 * header, the uin, then the tail.
 */
namespace FishStructs {
	public class protoUserWearedItemsRequest:MsgHead {
		public protoUserWearedItemsRequest() { protocol_id = (uint)MsgType.USER_WEARED_ITEMS_REQUEST; }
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
