/*
 * Names an item type and up to three materials, each paired with the count it needs.
 */
using ValbeRo;

namespace QWData
{
    public class ItemCompoundNeedInfo
    {
        public uint itemTypeId;
        public uint material1;
        public uint num1;
        public uint material2;
        public uint num2;
        public uint material3;
        public uint num3;
    }
}
