/*
 * Requests a task reward for a uin, task_id and reward_type, written as three uints after the
 * header and before the tail. getData reads them back in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetTaskRewardRequest : MsgHead
	{
		public uint uin;

		public uint task_id;

		public uint reward_type;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(task_id);
			ba.write(reward_type);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out task_id);
			ba.read(out reward_type);
		}
	}
}
