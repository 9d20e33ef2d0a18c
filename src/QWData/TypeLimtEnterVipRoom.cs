/*
 * Reasons why entry to a VIP room is refused, with none (0) meaning no limit.
 */
namespace QWData
{
    public enum TypeLimtEnterVipRoom
    {
        none = 0,
        CoinLimit = 1,
        LevelLimit = 2,
        VipLimit = 3,
        DiamondLimit = 4,
        LotteryLimit = 5,
        LackOfItem = 6,
    }
}
