/*
 * Carries a uin then a room_id. The default constructor sets protocol_id to the arena reward
 * request type, so a new instance is tagged before packing.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class ArenaRewardRequest : MsgHead
	{
		public ArenaRewardRequest() { protocol_id = (uint)MsgType.ARENA_REWARD_REQUEST; }
		public uint uin;

		public uint room_id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref room_id);
		}
	}
}
