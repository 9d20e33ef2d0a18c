/*
 * Plain data holders for backpack items: one carries an item type's descriptive, price, currency
 * and lifecycle fields, and the other pairs an item type id with a count.
 */
namespace ValbeRo
{
    public class BackpackItemInfo
    {
        public uint itemId;
        public uint itemTypeId;
        public string itemName;
        public QWData.ItemClass itemClass;
        public string pngUrl;
        public string itemDesc;
        public uint buyPrice;
        public uint buyCurrencyType;
        public uint sellPrice;
        public uint sellCurrencyType;
        public uint minPresentNum;
        public uint lifeCycle;
        public uint reverse2;
        public uint reverse3;
        public string reverse4;
        public string reverse5;
        public string reverse6;
    }

    public class BackpackItemCountInfo
    {
        public uint itemTypeId;
        public uint itemCount;

        public BackpackItemCountInfo()
        {
        }
    }
}
