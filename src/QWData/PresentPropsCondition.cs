/*
 * Plain set of present conditions, such as vip, level and total recharge, with no logic.
 */
namespace QWData
{
    public class PresentPropsCondition
    {
        public uint vip;
        public uint presentLimitEveryTime;
        public uint type;
        public uint reverse2;
        public uint level;
        public uint totalRecharge;
    }
}
