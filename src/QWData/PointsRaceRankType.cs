/*
 * Selects whether a points race ranking covers the game or the activity.
 */
using FishStructs;
using ValbeRo;

namespace QWData
{
    public enum PointsRaceRankType
    {
        RankInGame = 0,
        RankInActivity = 1,
    }
}
