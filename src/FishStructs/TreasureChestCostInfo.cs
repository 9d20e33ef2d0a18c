/*
 * Pairs costType with cost as uints, the same shape as the cost pair in SevenDaysRechargeInfo.
 */
namespace FishStructs
{
    public class TreasureChestCostInfo
    {
        public uint costType;
        public uint cost;
    }
}
