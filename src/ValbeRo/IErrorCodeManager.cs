/*
 * Error message table keyed by a code within a group. Global is the default group, and Group_Max
 * is 1000.
 */
using LitJson;

namespace ValbeRo
{
    public enum ErrorGroup
    {
        Global = 0,
        Preload,
        Dict,
        AuthErrorCode,
        DisConnectType,
        UserInfoUpdate,
        ActivityErrorCode,
        Group_Max = 1000
    }
    
    public partial interface IErrorCodeManager
    {
        string getErrMsg(int code, ErrorGroup group = ErrorGroup.Global);
        
        void addMsg(int code, string msg, ErrorGroup group = ErrorGroup.Global);
    }
}
