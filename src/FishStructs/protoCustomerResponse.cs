/*
 * Holds a customer reply made of a result, a customer string and a service-time string.
 */
using FishStructs;

namespace FishStructs
{
	public class protoCustomerResponse : MsgHead
	{
		public protoCustomerResponse() { }
		/// <summary>
		/// Decodes at construction: the bytes are wrapped in a ByteArray and read through getData,
		/// starting with the header.
		/// </summary>
		public protoCustomerResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint result;

		public string customer;

		public string serviceTime;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(customer);
			ba.write(serviceTime);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref customer);
			ba.read(ref serviceTime);
		}
	}
}
