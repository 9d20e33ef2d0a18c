/// <summary>
/// Constant enums of the shop.
/// </summary>
public class ConstEnum
{
    /// <summary>
    /// Item types of shop goods, numbered as QWData.GoodsType.
    /// </summary>
    public enum MysteryItemType
    {
        MONEY = 1,
        COINS = 2,
    }
}
