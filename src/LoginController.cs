/*
 * Manual login screen: it sets HALL as the next scene, clears the status text on start, and maps
 * the connect, login success and login failure events to status texts from the language table,
 * while the login-finished event moves on to the next scene. Unlike the auto-login controller, it
 * starts no login and no retry itself.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

/// <summary>
/// 登陆界面
/// </summary>
public class LoginController:ControllerBase<LoginController>
{
	LoginPanel _mainPanel;
	/// <summary>
	/// 初始化
	/// </summary>
	protected override void onAwake()
	{
		
		_nextScene = SCENE.HALL;
		_mainPanel = UITools.findChild<LoginPanel>(transform, "MainPanel");

		register((System.Enum)Event_Login.connectSucc,onConneSucc);
		register((System.Enum)Event_Login.LoginSucc,onLoginSucc);
		register((System.Enum)Event_Login.LoginFailed,onLoginFailed);
		register((System.Enum)Event_Login.LoginFinshed,onLoginFinshed);
	}

	void onLoginFinshed(int id, object param)
	{
		MainController.instance.goNextScene();
	}


	/// <summary>
	/// 开始时调用
	/// </summary>
	protected override void onStart()
	{
		
		_mainPanel.setText(string.Empty);
	}

	void onConneSucc(int id, object param)
	{
		_mainPanel.setText(LanguageManager.getValue(171025001));
	}

	void onLoginSucc(int id, object param)
	{
		_mainPanel.setText(LanguageManager.getValue(171025002));
	}

	void onLoginFailed(int id, object param)
	{
		_mainPanel.setText(LanguageManager.getValue(171025003));
	}
}
