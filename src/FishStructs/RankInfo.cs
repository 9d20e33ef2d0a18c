/*
 * Rank row with a uint rank and score and begin_time held as a string.
 */
namespace FishStructs
{
    public class RankInfo
    {
        public uint uin;
        public uint rank;
        public string nick;
        public uint score;
        public string begin_time;
    }
}
