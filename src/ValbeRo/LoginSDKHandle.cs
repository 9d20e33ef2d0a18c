/*
 * Asks the SDK to log in through a named channel. On the login-success event it records the SDK
 * user id, marks the login as done and hands the channel on to SdkManager.Login.
 */
using UnityEngine;

namespace ValbeRo
{
    public class LoginSDKHandle : SDKHandle
    {
        public LoginSDKHandle()
            : base()
        {
        }

        public string LoginChannel { get; set; }

        protected override void init()
        {
            typeEventType = TypeEventType.EVENT_LOGIN_SUCCESS;
            base.init();
        }

        public override void doHandle()
        {

            U3DTypeBaseData capacity = new U3DTypeBaseData();
            // An empty or null LoginChannel sends the literal "channel" to the SDK, but the
            // callback still passes the unset LoginChannel to SdkManager.
            if (!StringTools.IsNullOrEmpty(LoginChannel))
            {
                capacity.SetData("loginChannel", LoginChannel);
            }
            else
            {
                capacity.SetData("loginChannel", "channel");
            }

            U3DTypeSDK.Instance.Login(capacity);

        }

        protected override void callback(U3DTypeEvent evt)
        {
            base.callback(evt);

            // The new instance is not stored, so only the effects of constructing it matter here.
            new LogoutSDKHandle(true);

            SdkManager.instance.sdkAccount = evt.evtData.GetData("user_id");

            SdkManager.instance.isLoginSucc = true;

            SdkManager.instance.Login(LoginChannel);
        }
    }
}
