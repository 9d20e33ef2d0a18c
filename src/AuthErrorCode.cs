/// <summary>
/// Result codes of the authorize reply; codes with a message of their own are set in ErrorCodeDefine.
/// </summary>
public enum AuthErrorCode
{
    errOk = 0,
    errPendingNew = 1,
    errAccountFault = 2,
    errProtoFault = 3,
    errIpForbid = 4,
    errDevForbid = 5,
    errAccountNotExist = 6,
    errDupLogin = 7,
    errSysForbid = 8,
    errGameOutService = 9,
    errSysFault = 10,
    errAccountBinded = 11,
    errFetchCoinFailure = 12,
    errItemOff = 13,
    errUnknow = 14,
}
