/*
 * Public-field record for one item type, where buying and selling each pair a price with its own
 * currency type.
 */
namespace FishStructs
{
    public class DictItemInfo
    {
        public uint itemTypeId;
        public string itemName;
        public uint itemClass;
        public string pngUrl;
        public string itemDesc;
        public uint buyPrice;
        public uint buyCurrencyType;
        public uint sellPrice;
        public uint sellCurrencyType;
        public uint minPresentNum;
        /// <summary>
        /// reverse1–3 are uints and reverse4–6 are strings, and this class gives none of them a
        /// meaning.
        /// </summary>
        public uint reverse1;
        public uint reverse2;
        public uint reverse3;
        public string reverse4;
        public string reverse5;
        public string reverse6;
    }
}
