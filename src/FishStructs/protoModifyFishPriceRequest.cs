/*
 * Encodes and decodes a fish price change as three uints (uin, clanId, price) between header and
 * tail. getData reads them back in the same order.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoModifyFishPriceRequest: MsgHead {		
		public uint uin;
		public uint clanId;
		public uint price;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(price);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out uin);
			ba.read(out clanId);
			ba.read(out price);
		}
	}
}
