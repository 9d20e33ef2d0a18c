/*
 * Encodes and decodes a new-customer request holding a uin and a channel string between header and
 * tail.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoNewCustomerRequest: MsgHead {		
		/// <summary>
		/// Sets protocol_id at construction so the header packData writes carries this message type
		/// without the caller setting it.
		/// </summary>
		public protoNewCustomerRequest() { protocol_id = (uint)MsgType.PROTO_NEW_GAME_CUSTMOER_REQUEST; }
		public uint uin;
		public string channel;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(uin);
			ba.write(channel);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out uin);
			ba.read(out channel);
		}
	}
}
