/*
 * Holds one past points-race session: its schedule, time span and rank rows, plus the player's
 * rank and score.
 */
using System.Collections.Generic;

namespace QWData
{
	public class PointsRaceHistoryInfo
	{
		public List<PointsRaceRankCellData> rankList;

		public int scheduleId;

		public long beginTime;

		public long endTime;

		public int rank;

		public int score;

		public bool isFirstTimeRecvHistory;
	}
}
