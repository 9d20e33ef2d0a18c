/// <summary>
/// Update-phase event identifiers; connectSucc here is a separate type from
/// Event_Login.connectSucc.
/// </summary>
public enum Event_Update
{
    connectSucc,
    readSucc,
    realNameSucc,
    recvSDKLoginSucc
}
