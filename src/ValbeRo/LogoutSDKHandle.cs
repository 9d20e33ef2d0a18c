/*
 * Sends a logout request to U3DTypeSDK. When the logout event arrives, the callback clears the SDK
 * account and login state and logs out of the game, but only if the handle was built with true.
 */
using UnityEngine;

namespace ValbeRo
{
	public class LogoutSDKHandle : SDKHandle
	{
		bool _bIsInSDKLogout;

		public LogoutSDKHandle(bool bIsInSDKLogout) : base()
		{
			_bIsInSDKLogout = bIsInSDKLogout;
		}

		/// <summary>
		/// The type must be set before base.init, which registers the callback under typeEventType.
		/// </summary>
		protected override void init()
		{
			typeEventType = TypeEventType.EVENT_LOGOUT;
			base.init();
		}

		protected override void callback( U3DTypeEvent evt)
		{
			base.callback(evt);
			Debug.LogError("LogoutSDKHandle type " + _bIsInSDKLogout.ToString());
			// TypeSdk.LoginOut passes false, so this path skips the state reset.
			if(!_bIsInSDKLogout)
				return;

			MonoManagerBase<SdkManager, ISdkManager>.instance.Sdk.isChgUser = true;
			MonoManagerBase<SdkManager, ISdkManager>.instance.sdkAccount = string.Empty;
			MonoManagerBase<SdkManager, ISdkManager>.instance.isLoginSucc = false;
			ManagerBase<LoginManager, ILoginManager>.instance.Logout();
		}

		public override void doHandle()
		{
			base.doHandle();
			U3DTypeSDK.Instance.Logout();
		}
	}
}
