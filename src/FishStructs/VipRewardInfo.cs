/*
 * Pairs a vip_level with status, both uints.
 */
namespace FishStructs
{
    public class VipRewardInfo
    {
        public uint vip_level;
        public uint status;
    }
}
