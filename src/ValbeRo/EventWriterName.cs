/*
 * Holds string constants naming login, logout, payment and binding events, one per outcome. The
 * comment on PayStart notes that the server does not produce that event.
 */
using QWData;
using ValbeRo;

namespace ValbeRo
{
    public class EventWriterName
    {
        public const string Login = "Login";     //登陆
        public const string Logout = "Logout";   //登出
        public const string PayStart = "PayStart";       //SDK发起支付，服务器未做此事件
        public const string PaySucced = "PaySucced";     //支付成功
        public const string PayFailed = "PayFailed";     //支付失败
        public const string PayCancel = "PayCancel";     //支付取消
        public const string BindSucced = "BindSucced";   //绑定成功
    }
}
