/*
 * Four uints (itemType, itemId, quantity and extra) with no behavior.
 */
namespace FishStructs
{
    public class RewardInfo
    {
        public uint itemType;
        public uint itemId;
        public uint quantity;
        public uint extra;
    }
}
