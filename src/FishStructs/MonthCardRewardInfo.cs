/*
 * Pairs a reward type with num, both uints, with no behavior.
 */
namespace FishStructs
{
    public class MonthCardRewardInfo
    {
        public uint type;
        public uint num;
    }
}
