/*
 * Encodes and decodes a fund rate change as three uints (uin, clanId, fundrate) between header and
 * tail. getData reads them back in the same order.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoModifyFundRateRequest: MsgHead {		
		public uint uin;
		public uint clanId;
		public uint fundrate;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(fundrate);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out uin);
			ba.read(out clanId);
			ba.read(out fundrate);
		}
	}
}
