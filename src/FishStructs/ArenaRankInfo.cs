/*
 * Plain field container for one arena ranking row; no behaviour.
 */
namespace FishStructs
{
    public class ArenaRankInfo
    {
        public uint uin;

        public string nick;

        public long score;

        public int rank;

        public int reward_flag;
    }
}
