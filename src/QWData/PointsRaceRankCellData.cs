/*
 * One leaderboard row: rank, prize label, user name and score.
 */
namespace QWData
{
	public class PointsRaceRankCellData
	{
		public int rank;

		public string priceName;

		public string userName;

		public long score;
	}
}
