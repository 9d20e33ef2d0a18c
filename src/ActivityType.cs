/// <summary>
/// 活动类型: the type id the server sends with each activity; 0 is no activity.
/// </summary>
public enum ActivityType
{
    Unkwon = 0,
    SignIn,
    LoginActivity,
    SevenDaysLogin,
    Share,
    Shell,
    Festival,
    Dinner,
    PK,
    PrizeDraw,
    FortuneCat,
    CDKey,
    Exchange,
    HappyWealth,
    PointsRace,
    RechargeActivity,
    FishCollectionActivity,
    GoldActivity,
    SingleCharge,
    Auction,
}
