/*
 * Drives the U3DTypeSDK channel SDK. Init, config, login and logout each create a new handle,
 * whose constructor registers its event callback, and then call doHandle. Role data and exit
 * queries go straight to U3DTypeSDK. ChangeUser resets the login state itself and then logs out
 * through LoginOut.
 */
using UnityEngine;


namespace ValbeRo
{
	/// <summary>
	/// SDK的所有操作都应该放在这个类里
	/// </summary>
	public class TypeSdk : SdkBase
	{
		public TypeSdk ()
		{
		}

		/// <summary>
		/// SDK初始化，在主线程上做SDK启动操作
		/// </summary>
		public override void InitSdk ()
		{
			InitSDKHandle handle;
			base.InitSdk ();
			handle = new InitSDKHandle ();
			handle.doHandle ();
		}

		/// <summary>
		/// 读取配置数据
		/// </summary>
		public override void ReadConfig ()
		{
			ClientConfigHandle config;
			base.ReadConfig ();
			config = new ClientConfigHandle ();
			config.doHandle ();
		}

		/// <summary>
		/// SDK是否支持登录
		/// </summary>
		/// <returns>The channel login.</returns>
		/// <param name="loginChannel">Login channel.</param>
		public override bool HasChannelLogin (string loginChannel = "")
		{
			U3DTypeBaseData data = new U3DTypeBaseData(); ;
			// A null or empty channel is sent as the literal "channel".
			if(StringTools.IsNullOrEmpty(loginChannel))
				data.SetData ("loginChannel", "channel");
			else
				data.SetData ("loginChannel", loginChannel);
			return U3DTypeSDK.Instance.hasChannelLogin (data);
		}

		/// <summary>
		/// 登录
		/// </summary>
		/// <param name="loginChannel">Login channel.</param>
		public override void Login (string loginChannel = "")
		{
			LoginSDKHandle login;
			base.Login (loginChannel);
			login = new LoginSDKHandle ();
			login.LoginChannel = loginChannel;
			login.doHandle ();
		}

		public override void UpdateRoleDate ()
		{
			U3DTypeBaseData data = null;
			data = new U3DTypeBaseData ();
			// Each role field is sent as a string taken from DataUser.
			data.SetData("role_id",QWData.DataModule<QWData.DataUser>.instance.uin.ToString());
			data.SetData("role_name", QWData.DataModule<QWData.DataUser>.instance.nick);
			data.SetData("role_level", QWData.DataModule<QWData.DataUser>.instance.level.ToString());
			data.SetData("vip_level", QWData.DataModule<QWData.DataUser>.instance.vipLevel.ToString());
			U3DTypeSDK.Instance.updateRoleDate (data);
		}

		public override bool HasChannelExitGame ()
		{
			// The base result is discarded, and the answer comes from U3DTypeSDK.
			base.HasChannelExitGame ();
			return U3DTypeSDK.Instance.hasChannelExitGame ();
		}

		public override void ExitGame ()
		{
			base.ExitGame ();
			U3DTypeSDK.Instance.ExitGame ();
		}

		public override void LoginOut ()
		{
			LogoutSDKHandle login;
			base.LoginOut ();
			// Passing false makes the logout callback skip its state reset and LoginManager
			// logout. ChangeUser does that reset before calling here.
			login = new LogoutSDKHandle (false);
			login.doHandle ();
		}

		public override void ChangeUser ()
		{
			isChgUser = true;
			MonoManagerBase<SdkManager, ISdkManager>.instance.sdkAccount = string.Empty;
			MonoManagerBase<SdkManager, ISdkManager>.instance.isLoginSucc = false;
			LoginOut ();
		}

		public override IPay getPay(int index = 0)
		{
			if (index == 0)
			{
				// Any existing PayTypeSDK is released before a new one is added. Any index other
				// than 0 yields null.
				PayTypeSDK pay = _gameObject.GetComponent<PayTypeSDK>();
				if (pay != null)
					pay.Release();
				return base.gameObject.AddComponent<PayTypeSDK>();
			}
			return null;
		}
	}
}
