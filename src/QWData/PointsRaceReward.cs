/*
 * One reward table row, pairing a rank with its prize label.
 */
namespace QWData
{
	public class PointsRaceReward
	{
		public int rank;

		public string reward;
	}
}
