namespace QWData
{
    /// <summary>
    /// Cost item ids. The barbette entries reuse PropsType torpedo ids 4000002 to 4000004.
    /// </summary>
    public enum TypeCostItem
    {
        CoinCost = 130044,//金币
        DiamondCost = 130046,//钻石
        LotteryCost = 150026,//奖券
        GoldBarbetteCost = 4000003,//金炮碎片(金炮)
        SilverBarbetteCost = 4000002,//银炮碎片(银炮）
        BarbetteFragmentCost = 4000004,//炮碎片(自己可用的炮台碎片)
        Item = 0,//其他道具
    }
}
