/*
 * Encodes and decodes a fund rate reply: a signed result followed by two uints, perRate and
 * totalRate. The write and read order match, so swapping the two rate lines on one side alone
 * would exchange their values.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoModifyFundRateResponse: MsgHead {		
		public int result;
		public uint perRate;
		public uint totalRate;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(result);
			ba.write(perRate);
			ba.write(totalRate);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out result);
			ba.read(out perRate);
			ba.read(out totalRate);
		}
	}
}
