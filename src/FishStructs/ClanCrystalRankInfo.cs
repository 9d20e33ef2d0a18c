/*
 * Plain field container for a clan ranking row with a ulong crystal total and a byte isApply flag.
 */
namespace FishStructs
{
    public class ClanCrystalRankInfo
    {
        public uint clanId;

        public string clanName;

        public string clanPic;

        public ulong crystal;

        public string clanNotice;

        public byte isApply;

        public string reverse1;
    }
}
