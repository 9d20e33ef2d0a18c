/*
 * Repeats the first thirteen fields of RECHARGE_ITEM but is an unrelated type. It uses buy_num
 * where that class has num and adds the extra fields below.
 */
namespace FishStructs
{
    public class DITC_RECHARGE_ITEM
    {
        public uint recharge_id;
        public string name;
        public uint name_key;
        public uint pos;
        public string icon;
        public uint type;
        public uint label;
        public uint rmb;
        public uint money;
        public string gift_daily;
        public string gift_extra;
        public uint vip;
        public uint discount;
        public uint buy_num;
        public string Field1;
        public string Field2;
        public string Field3;
        /// <summary>
        /// Field2_Key is a uint beside string Field2, the same pairing as name with name_key.
        /// </summary>
        public uint Field2_Key;
        public uint item_typeid;
    }
}
