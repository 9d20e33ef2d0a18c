/// <summary>
/// Reasons the server gives when it closes the connection; the codes 1001 to 1008 also carry the
/// messages set in ErrorCodeDefine.
/// </summary>
public enum DisConnectType
{
    UNKONWN = 0,
    CHANGE_ACCOUNT = 1000,
    ACCOUNT_NOT_FOUND = 1001,
    WRONG_ACCOUNT_PASSWD = 1002,
    OTHER_PALCE_LOGIN = 1003,
    SERVER_KIKED = 1004,
    ILLEGAL_SOURCE = 1006,
    ILLEGAL_PROTOCOL = 1007,
}
