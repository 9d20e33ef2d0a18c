/*
 * Rank row whose wealth is an unsigned 64-bit value, wider than the uin and vip fields.
 */
namespace FishStructs
{
    public class WealthRankInfo
    {
        public uint uin;
        public string nick;
        public string pic;
        public ulong wealth;
        public uint vip;
        public string signature;
    }
}
