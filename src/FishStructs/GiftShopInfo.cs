/*
 * Public-field shop record in which pos and term are strings, unlike the uint price, discount and
 * currency fields.
 */
namespace FishStructs
{
    public class GiftShopInfo
    {
        public uint itemTypeid;
        public string itemName;
        public uint itemClass;
        public uint type;
        public string pos;
        public uint itemLabel;
        public uint currency;
        public uint price;
        public uint discount;
        public uint rewardCoin;
        public string term;
        public string pngUrl;
        /// <summary>
        /// reverse1 and reverse2 are a uint and a string, and this class gives them no use.
        /// </summary>
        public uint reverse1;
        public string reverse2;
    }
}
