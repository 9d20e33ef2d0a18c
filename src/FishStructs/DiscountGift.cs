/*
 * Public-field record in which reward is a string and addreward is a separate uint, and neither is
 * parsed here.
 */
namespace FishStructs
{
    public class DiscountGift
    {
        public uint recharge_id;
        public uint price;
        public uint num;
        public string reward;
        public uint addreward;
        public uint pos;
    }
}
