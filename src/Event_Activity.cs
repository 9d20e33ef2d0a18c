/// <summary>
/// Activity event keys. Values are positional.
/// </summary>
public enum Event_Activity
{
    recvActivityDraw,
    recvLuckyCatInfo,
    recvLuckyCatRecord,
    recvSevenDaysLoginReward,
    recvSevenDaysRechargeInfo,
    recvSignInInfo,
    refreshSevenDaysLoginPanel,
}
