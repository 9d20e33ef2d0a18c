/*
 * Public-field recharge entry in which rmb and money are separate uints and gift_daily and
 * gift_extra are strings. DITC_RECHARGE_ITEM repeats these fields.
 */
namespace FishStructs
{
    public class RECHARGE_ITEM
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
        public uint num;
    }
}
