/*
 * Has NewRankInfo's fields plus vip, but is declared as a separate, unrelated class.
 */
namespace FishStructs
{
    public class NewRankInfoVip
    {
        public uint uin;
        public string nick;
        public long score;
        public int rank;
        public uint vip;

    }
}
