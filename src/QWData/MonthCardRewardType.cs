/*
 * Kinds of month card reward, numbered 0 to 4.
 */
namespace QWData
{
    public enum MonthCardRewardType
    {
        Type_Coin = 0,
        Type_BarbetteChip = 1,
        Type_Promote = 2, // 晋升
        Type_Sign = 3, // 签到
        Type_Barbette = 4,
    }
}
