/*
 * Encodes and decodes a clan makeover request as a header, then uin, clanId, other and passwd in
 * that order, then a tail. getData reads the same fields in the same order.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoMakeoverClanRequest: MsgHead {		
		public uint uin;
		public uint clanId;
		public uint other;
		public string passwd;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(other);
			ba.write(passwd);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out uin);
			ba.read(out clanId);
			ba.read(out other);
			ba.read(out passwd);
		}
	}
}
