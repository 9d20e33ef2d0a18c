/*
 * Builds a quota-info request of a uin and an unsigned type, packed and read in that order.
 */
using FishStructs;

namespace FishStructs
{
	public class protoDictQuotaInfoRequest : MsgHead
	{
		/// <summary>
		/// Setting protocol_id in the constructor tags every new instance with the quota-info
		/// message type.
		/// </summary>
		public protoDictQuotaInfoRequest() { protocol_id = (uint)MsgType.DICT_QUOTA_INFO_REQUEST; }
		public uint uin;

		public uint type;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(type);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref type);
		}
	}
}
