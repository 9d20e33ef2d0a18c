/// <summary>
/// Red dot groups and types with explicit values, so their declaration order does not affect them;
/// MessageBoard is 9999 in both enums.
/// </summary>
public enum RedDotGroup
{
    Default = 0,
    Mail = 1,
    Activity = 2,
    FreeCoin = 3,
    MessageBoard = 9999,
}

/// <summary>
/// Values are not listed in numeric order; MAX is larger than every other member.
/// </summary>
public enum RedDotType
{
    None = 0,
    FreeCoinDailyTask = 2,
    FreeCoinCheckIn = 3,
    FreeCoinSharpTimeGift = 4,
    FreeCoinBindPhone = 5,
    MailButton = 100,
    ActivityButton = 101,
    FreeCoinButton = 102,
    RechargeActivity = 21,
    FishCollectionActivity = 22,
    GoldActivity = 23,
    SingleChargeActivity = 24,
    Auction = 7,
    ActivitySevenDaysRecharge = 61,
    ActivtyPrizeDraw = 100001,
    ActivitySevenDaysLogin = 63,
    ActivityFortuneCat = 62,
    ActivitySignIn = 60,
    MessageBoard = 9999,
    MAX = 1000000,
}
