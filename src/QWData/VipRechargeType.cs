/*
 * Recharge channel and package ids. None is -1, and the values are sparse, going up to MysteryShop
 * at 1000.
 */
namespace QWData
{
    public enum VipRechargeType
    {
        None = -1,
        All = 0,       //表示10秒快速购买
        BlackGold = 6, //黑钻
        Mole = 7, //摩乐
        EPay = 8,

        NovicePackage = 9,
        DailyPackage = 10,

        NewGoin = 90,
        NewDiamond = 91,
        NewItem = 92,
        NewIPay = 93,
        MysteryShop = 1000,
    }
}
