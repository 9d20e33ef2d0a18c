/*
 * Ids of rule and explanation texts. Type_Unknow is -1, and the numbering skips 2 and 3.
 */
namespace QWData
{
    public enum RuleType
    {
        Type_Unknow = -1,
        Type_OfferRule = 1,
        Type_FamilyFundRatioRule = 4,
        Type_FamilyFishCoinSellRule = 5,
        Type_FamilySetFundRatioRule = 6,
        Type_FamilySetFishCoinPriceRule = 7,
        Type_FamilyGuardianRule = 8,
        Type_FamilyIntroduction = 9,
        Type_PointExplain = 10,
        Type_VipRoomExplain = 11,
        Type_Agreement = 12,
        Type_GiveTorpedoExplain = 13,
        Type_TreasureExplain = 14,
        Type_PointExplainEx = 15,
    }
}
