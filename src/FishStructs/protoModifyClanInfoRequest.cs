/*
 * Encodes and decodes a clan info change: two uint identifiers followed by three strings (name,
 * clanImg, notice). Both methods walk the fields in the same order between header and tail.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoModifyClanInfoRequest: MsgHead {		
		public uint uin;
		public uint clanId;
		public string name;
		public string clanImg;
		public string notice;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(uin);
			ba.write(clanId);
			ba.write(name);
			ba.write(clanImg);
			ba.write(notice);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out uin);
			ba.read(out clanId);
			ba.read(out name);
			ba.read(out clanImg);
			ba.read(out notice);
		}
	}
}
