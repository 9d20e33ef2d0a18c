/*
 * Snake-cased shop row that shares GiftShopInfo's pricing fields and adds describe and percentage
 * strings. As there, pos and term are strings.
 */
namespace FishStructs
{
    public class ShopInfo
    {
        public uint item_typeid;
        public uint type;
        public string pos;
        public uint item_label;
        public uint currency;
        public uint price;
        public uint discount;
        public uint reward_coin;
        public string term;
        public string describe;
        public string percentage;

    }
}
