/*
 * Serializes a lottery-win info request: header, then uin and actiId, then tail. Reading mirrors
 * this order but reads no tail.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoWinLotteryInfoRequest : MsgHead
	{
		/// <summary>
		/// The protocol id is set here so that packHeader can write the right message type.
		/// </summary>
		public protoWinLotteryInfoRequest() { protocol_id = (uint)MsgType.WINLOTTERY_INFO_REQUEST; }
		public uint uin;

		public uint actiId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.uin);
			ba.write(this.actiId);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref this.uin);
			ba.read(ref this.actiId);
		}
	}
}
