namespace QWData
{
    /// <summary>
    /// Values match GoodsType 1 to 4.
    /// </summary>
    public enum CurrencyType
    {
        Money   = 1, // 钞票
        Coin    = 2, // 金币
        Ticket  = 3, // 话费券
        Trumpet = 4, // 喇叭
    }
}
