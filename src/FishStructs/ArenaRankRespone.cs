/*
 * Packs and parses an arena ranking message. First come the player's own date_flag, reward_flag,
 * score and rank. Then come a uint entry count and, for each entry, its uin, nick, score and rank.
 * getData reads the same order back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class ArenaRankRespone : MsgHead
	{
		public uint date_flag;

		public uint reward_flag;

		public long score;

		public int rank;

		public List<NewRankInfo> rank_list = new List<NewRankInfo>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(date_flag);
			ba.write(reward_flag);
			ba.write(score);
			ba.write(rank);
			// The count goes before the entries so getData knows how many to read; an empty list
			// writes just a zero.
			ba.write((uint)rank_list.Count);
			using (List<NewRankInfo>.Enumerator enumerator = rank_list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NewRankInfo current = enumerator.Current;
					ba.write(current.uin);
					ba.write(current.nick);
					ba.write(current.score);
					ba.write(current.rank);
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
			uint num = 0u;
			ba.read(ref num);
			NewRankInfo newRankInfo;
			// Each pass appends a fresh NewRankInfo, so existing rank_list entries stay; a count
			// of 0 reads nothing further.
			for (uint num2 = 0u; num2 < num; num2 += 1u)
			{
				newRankInfo = new NewRankInfo();
				ba.read(ref newRankInfo.uin);
				ba.read(ref newRankInfo.nick);
				ba.read(ref newRankInfo.score);
				ba.read(ref newRankInfo.rank);
				rank_list.Add(newRankInfo);
			}
		}
	}
}
