/*
 * Encodes and decodes a single signed result after the header; packData adds a tail and getData
 * reads only the header and result.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoMakeoverClanResponse: MsgHead {		
		public int result;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(result);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out result);
		}
	}
}
