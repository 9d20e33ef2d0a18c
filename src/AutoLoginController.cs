/*
 * Runs the automatic login when the screen starts and reports its progress on the panel's status
 * text. The login type or the stored account decides the route: the platform SDK, or an account
 * sent to the login manager. Handlers registered in onAwake map login events to status texts. A
 * connect success starts the delayed retry coroutine, and login finished moves on to the next
 * scene. _rCount limits how many automatic retries run before the user must confirm one.
 */
using System.Collections;
using ValbeRo;
using UnityEngine;

/// <summary>
/// 登陆界面
/// </summary>
public class AutoLoginController : ControllerBase<AutoLoginController>
{
	/// <summary>
	/// Counts automatic retries from reLogin; reset to 0 only by the notify's confirm button.
	/// </summary>
	int _rCount;
	AutoLoginPanel _mainPanel;
	/// <summary>
	/// 初始化
	/// </summary>
	protected override void onAwake()
	{
		_nextScene = SCENE.HALL;
		_mainPanel = UITools.findChild<AutoLoginPanel>(_transform, "MainPanel");

		register((System.Enum)Event_Login.connectSucc,onConneSucc);
		register((System.Enum)Event_Login.LoginSucc,onLoginSucc);
		register((System.Enum)Event_Login.LoginFailed,onLoginFailed);
		register((System.Enum)Event_Login.LoginFinshed,onLoginFinshed);
	}
	/// <summary>
	/// 开始
	/// </summary>
	protected override void onStart()
	{
		AutoLogin();
	}
	/// <summary>
	/// 登陆
	/// </summary>
	void AutoLogin()
	{
		// The SDK login type skips the stored account and passes an empty channel to the SDK.
		if(ClientInfo.instance.loginType == (int)LoginType.Type_SDK)
		{
			ThirdSDKLogin(string.Empty);
			return;
		}

		bool isSdkAccount = false;
		LoginAccount account = new LoginAccount();

		// An unreadable stored account becomes a guest account; any non-SDK account goes on to the
		// login manager.
		if(account.read() == false)
		{
			account.initGuest();
		}
		else if(account.accountType == ACCOUNT_TYPE.SDK)
		{
			isSdkAccount = true;
		}

		if(isSdkAccount)
		{
			ThirdSDKLogin(account.loginChannel);
			return;
		}

		_mainPanel.setText(LanguageManager.getValue(130265));
		ManagerBase<LoginManager,ILoginManager>.instance.login(account);
	}

	void ThirdSDKLogin(string loginPanel)
	{
		// SDK login runs only when the SDK instance exists and is not destroyed; otherwise only an
		// error text is shown and no login starts.
		if (SystemObjectEx.IsNullOrDestroyed(MonoManagerBase<SdkManager,ISdkManager>.instance.Sdk) == false)
		{
			MonoManagerBase<SdkManager,ISdkManager>.instance.Login(loginPanel);
			_mainPanel.setBtnLoginActive(true);
			_mainPanel.setText(string.Empty);
		}else
		{
			_mainPanel.setText(LanguageManager.getValue(171026004));
		}
	}

	void onConneSucc(int id, object param)
	{
		_mainPanel.setText(LanguageManager.getValue(171025001));
		// Each connect success schedules a retry check that runs about 11 seconds later.
		StartCoroutine(reLogin());
	}

	void onLoginSucc(int id, object param)
	{
		_mainPanel.setText(LanguageManager.getValue(171025002));
	}

	void onLoginFailed(int id, object param)
	{
		_mainPanel.setText(LanguageManager.getValue(171025003));
	}

	void onLoginFinshed(int id, object param)
	{
		MainController.instance.goNextScene();
	}

	IEnumerator reLogin()
	{
		yield return new WaitForSeconds(10.0f);
		// Unity's bool check on this fails once the controller is destroyed, so a scene change
		// within the first 10 seconds cancels the retry.
		if(!this)
		{
			yield break;
		}
		yield return new WaitForSeconds(1.0f);
		_mainPanel.setText(LanguageManager.getValue(180419006));
		ConnectManager.instance.Disconnect(SEVER_TYPE.GAME_SERVER);
		// Two automatic retries run (_rCount 0→1, 1→2); the third time-out shows a notify whose
		// confirm resets the count and retries.
		if(_rCount<2)
		{
			_rCount++;
			AutoLogin();
		}else{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, 180419007, () =>
			{
				_rCount = 0; AutoLogin();
			});
			MessageNotify.instance.showNotify(130274, 0, true,true);
		}
	}
}
