/// <summary>
/// Hall event identifiers, numbered from zero in declaration order, so inserting a member renumbers
/// every later one.
/// </summary>
public enum Event_Hall
{
    recvRoomList,
    recvAuthenticationStatus,
    recUserHead,
    recUserNickChged,
    recvAdNotify,
    recvMatchList,
    recvMatchSignUp,
    recvMatchDetailRank,
    recvMatchDetailReward,
    recvUploadCheck,
    recvFingerHide
}
