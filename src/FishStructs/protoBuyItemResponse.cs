/*
 * Buy-item reply with a signed result, an item type id and a count; packData writes them after the
 * header and getData reads them back in that order.
 */
namespace FishStructs {
	public class protoBuyItemResponse : MsgHead {
		public protoBuyItemResponse() { }
		public protoBuyItemResponse(byte[] data) { getData(new ByteArray(data)); }

		public int result; // result
		public uint item_typeid; // item_typeid
		public uint num; // num

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(result);
			ba.write(item_typeid);
			ba.write(num);
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref item_typeid);
			ba.read(ref num);
		}
	}
}
