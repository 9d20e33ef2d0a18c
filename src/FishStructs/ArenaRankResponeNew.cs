/*
 * Follows the same ranking layout as ArenaRankRespone, except each entry also carries vip, written
 * after rank. packData and getData must keep that per-entry order in step.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class ArenaRankResponeNew : MsgHead
	{
		public ArenaRankResponeNew() { }
		/// <summary>
		/// Field initializers run before this body, so rank_list already exists when getData
		/// appends to it.
		/// </summary>
		public ArenaRankResponeNew(byte[] data) { getData(new ByteArray(data)); }

		public uint date_flag;

		public uint reward_flag;

		public long score;

		public int rank;

		public List<NewRankInfoVip> rank_list = new List<NewRankInfoVip>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(date_flag);
			ba.write(reward_flag);
			ba.write(score);
			ba.write(rank);
			// For example, two entries produce a count of 2 followed by ten values, five per
			// entry.
			uint num2 = (uint)rank_list.Count;
			ba.write(num2);
			using (List<NewRankInfoVip>.Enumerator enumerator = rank_list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NewRankInfoVip newRankInfoVip = enumerator.Current;
					ba.write(newRankInfoVip.uin);
					ba.write(newRankInfoVip.nick);
					ba.write(newRankInfoVip.score);
					ba.write(newRankInfoVip.rank);
					ba.write(newRankInfoVip.vip);
				}
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref date_flag);
			ba.read(ref reward_flag);
			ba.read(ref score);
			ba.read(ref rank);
			uint count = 0u;
			ba.read(ref count);
			// Entries are appended, so reading into an instance that already holds entries keeps
			// the old ones.
			for (uint num2 = 0u; num2 < count; num2 += 1u)
			{
				NewRankInfoVip newRankInfoVip = new NewRankInfoVip();
				ba.read(ref newRankInfoVip.uin);
				ba.read(ref newRankInfoVip.nick);
				ba.read(ref newRankInfoVip.score);
				ba.read(ref newRankInfoVip.rank);
				ba.read(ref newRankInfoVip.vip);
				rank_list.Add(newRankInfoVip);
			}
		}
	}
}
