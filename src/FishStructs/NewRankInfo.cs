/*
 * Rank row with a signed long score and a signed int rank, unlike the uints in RankInfo.
 */
namespace FishStructs
{
    public class NewRankInfo
    {
        public uint uin;
        public string nick;
        public long score;
        public int rank;
    }
}
