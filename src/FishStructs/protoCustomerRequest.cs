/*
 * Builds a customer request holding a uin and a channel string.
 */
using FishStructs;

namespace FishStructs
{
	public class protoCustomerRequest : MsgHead
	{
		/// <summary>
		/// Setting protocol_id here tags every new instance with this message type without the
		/// caller doing it.
		/// </summary>
		public protoCustomerRequest() { protocol_id = (uint)MsgType.PROTO_GAME_CUSTMOER_REQUEST; }
		public uint uin;

		public string channel;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(channel);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref channel);
		}
	}
}
