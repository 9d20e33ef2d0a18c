/*
 * Holds one clan's values as public fields with no logic. Strings stay null and numbers stay zero
 * until they are assigned.
 */
namespace FishStructs
{
    public class ClanInfo
    {
        public uint clanId;
        public string clanName;
        public string clanImg;
        public string passwd;
        public uint level;
        public uint elderId;
        public string elderNick;
        /// <summary>
        /// fishprice, perRate and their Max/Min partners are independent uints, and this class
        /// keeps no ordering or range rule among them.
        /// </summary>
        public uint fishprice;
        public uint fishpriceMax;
        public uint fishpriceMin;
        public uint perRate;
        public uint perRateMax;
        public uint perRateMin;
        public uint fundPool;
        public uint totalRate;
        public uint num;
        public uint toplimit;
        public uint status;
        public uint active;
        public string notice;
        /// <summary>
        /// makeover and disband are signed 64-bit, unlike the uint fields around them, so copies of
        /// them need a long.
        /// </summary>
        public long makeover;
        public long disband;
        public uint getflag;
        public uint getMax;
        public uint fishVitality;
        public uint totalActive;
    }
}
