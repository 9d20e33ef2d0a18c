/*
 * Replies with result, reward_id and reward_type as three uints. packData frames them with header
 * and tail, and getData reads the header and the three values in matching order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetTaskRewardRespone : MsgHead
	{
		public uint result;

		public uint reward_id;

		public uint reward_type;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(reward_id);
			ba.write(reward_type);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out result);
			ba.read(out reward_id);
			ba.read(out reward_type);
		}
	}
}
