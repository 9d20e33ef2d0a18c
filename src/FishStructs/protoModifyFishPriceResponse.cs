/*
 * Encodes and decodes a price change reply: a signed result and then an unsigned fishPrice. The
 * write and read order match so each value lands in its own field.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoModifyFishPriceResponse: MsgHead {		
		public int result;
		public uint fishPrice;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(result);
			ba.write(fishPrice);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out result);
			ba.read(out fishPrice);
		}
	}
}
