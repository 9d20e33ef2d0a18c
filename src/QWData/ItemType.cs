/*
 * Item type enum, plus the result codes returned for lottery attempts.
 */
namespace QWData
{
    public enum ITEM_TYPE
    {
        UnKnow = -1,
        Gold = 2,
        Diamond = 1,
        Ticket = 3,
        Property = 4,
    }

    /// <summary>
    /// Success is 0. Each other member carries a fixed numeric code, so values are matched against
    /// these exact numbers.
    /// </summary>
    public enum LotteryResult
    {
        Unknow = 180312005,
        Success = 0,
        LimitLeftTime = 180308002,
        LimitTotalRecharge = 180308001,
        LimitVipLevel = 171127003,
        LimitLevel = 171127002,
        LimitCoin = 150114,
        LimitDiamond = 171127011,
        LimitTicket = 171127014,
        LimitItem = 171127013,
    }
}
