/*
 * Picks which day's arena ranking to request: today is 1 and yesterday is 0.
 */
namespace QWData
{
    public enum ArenaRankType
    {
        TodayRank = 1, // 今日排名
        YesterdayRank = 0 // 昨日排名
    }
}
