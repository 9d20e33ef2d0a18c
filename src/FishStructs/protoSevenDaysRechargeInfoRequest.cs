/*
 * Request for seven-day recharge info holding only uin, with protocol_id set at construction.
 * packData wraps uin in header and tail, and getData reads the header and then uin.
 */
namespace FishStructs
{
	using System.Runtime.CompilerServices;

	public class protoSevenDaysRechargeInfoRequest : MsgHead
	{
		public protoSevenDaysRechargeInfoRequest() { protocol_id = (uint)MsgType.SEVENDAYS_RECHARGE_INFO_REQUEST; }
		public uint uin;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out uin);
        }
	}
}
