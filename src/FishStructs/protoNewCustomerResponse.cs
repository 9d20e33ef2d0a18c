/*
 * Encodes and decodes a new-customer reply. It holds an unsigned result followed by two strings,
 * customer and serviceTime. The byte-array constructor decodes a received buffer straight into the
 * fields through getData.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoNewCustomerResponse: MsgHead {
		public protoNewCustomerResponse() { }
		/// <summary>
		/// Decodes at once, so the fields hold the buffer's values as soon as the object exists.
		/// </summary>
		public protoNewCustomerResponse(byte[] data) { getData(new ByteArray(data)); }
		
		public uint result;
		public string customer;
		public string serviceTime;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(result);
			ba.write(customer);
			ba.write(serviceTime);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			ba.read(out result);
			ba.read(out customer);
			ba.read(out serviceTime);
		}
	}
}
