/*
 * Builds a request naming a uin, an activity and a data entry. The constructor sets the message
 * type, and packData and getData handle the three uints in the same order, uin, acti_id, data_id.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetOperateActivityRequest : MsgHead
	{
		public GetOperateActivityRequest() { protocol_id = (uint)MsgType.GET_OPERATE_ACTIVITY_REQUEST; }
		public uint uin;

		public uint acti_id;

		public uint data_id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(acti_id);
			ba.write(data_id);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out acti_id);
			ba.read(out data_id);
		}
	}
}
