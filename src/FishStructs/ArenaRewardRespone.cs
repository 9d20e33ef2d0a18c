/*
 * Holds a single reward_id, written after the header and read back from the same position.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class ArenaRewardRespone : MsgHead
	{
		public ArenaRewardRespone() { }
		/// <summary>
		/// Wraps the bytes in a ByteArray and parses them straight away.
		/// </summary>
		public ArenaRewardRespone(byte[] data) { getData(new ByteArray(data)); }

		public uint reward_id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(reward_id);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref reward_id);
		}
	}
}
