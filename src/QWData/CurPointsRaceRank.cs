/*
 * Holds the current points-race leaderboard together with the player's own rank and score.
 */
using System.Collections.Generic;

namespace QWData
{
	public class CurPointsRaceRank
	{
		public List<FishStructs.NewRankInfoVip> rankList;

		public int rank;

		public int score;
	}
}
