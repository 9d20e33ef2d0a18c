/*
 * Runs a standalone main panel that does not derive from BaseGameMainPanel. Awake finds the exit
 * and auto-fire buttons and hooks their clicks, builds the prize, match and shop buttons through
 * MainButton.initButton, and subscribes to the two auto-fire events. Start turns auto-fire off
 * and, in a match room, hides the prize, match and shop buttons. As in the base panel, clicks only
 * set the input manager flag; the open and close buttons swap when the autoFire event arrives. It
 * has no lottery display, torpedo list or skill buttons.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class GameMainPanel_Yuenan : QWMonoBehaviour
{
	#region 字段

	private QWButton _btnExit;           //退出游戏
	private QWButton _btnAutoClose;      //关闭自动开火模式
	private QWButton _btnAutoOpen;       //开启自动开火模式
	private QWButton _btnPrize;       //奖卷
	private QWButton _btnMatch;       //比赛按钮
	private QWButton _btnRecharge;       //商城

	#endregion
	// Use this for initialization
	void Awake()
	{
		//退出
		_btnExit = _transform.findChild<QWButton>("BtnExit");
		_btnExit.onClickFunc = onExit;
		//按钮
		_btnAutoOpen = _transform.findChild<QWButton>("AutoFire/BtnOpen");
		_btnAutoOpen.onClickFunc = onOpenAuto;

		_btnAutoClose = _transform.findChild<QWButton>("AutoFire/BtnClose");
        _btnAutoClose.onClickFunc = onCloseAuto;

		_btnPrize = MainButton.initButton<MysteryShopWindow>(_transform, "BtnPrize", SwitchDefine.EXCHANGE_BUTTON);
		_btnMatch = MainButton.initButton<MatchWindow>(_transform, "BtnMatch", SwitchDefine.NEW_MATCH);
		//商城按钮
		_btnRecharge = MainButton.initButton<MallWindow>(_transform, "BtnRecharge", SwitchDefine.SHOP_BUTTON);
		//检测开火启动事件
		register(Event_GAME.autoFire, onAutoFire);
		//检测可以启动自动开火事件
		register(Event_GAME.autoFireAvailable, onAutoFireAvailable);
	}

	// Use this for initialization
	void Start()
	{
		setAutoFire(false);
		// The match state is read once here; this class never shows the three buttons again
		// afterwards.
		if (DataGame.instance.room.isMatch)
		{
			isMatchMode();
		}
	}

	//退出
	public void onExit()
	{
		if (GameController.instance != null)
		{
		    GameController.instance.exitGameScene(true);
		}
	}

	/// <summary>
	/// 关闭自动开火
	/// </summary>
	void onCloseAuto()
	{
		setAutoFire(false);
	}

	/// <summary>
	/// 开始自动开火
	/// </summary>
	void onOpenAuto()
	{
		setAutoFire(true);
	}

	/// <summary>
	/// 切换自动开火
	/// </summary>
	/// <param name="id"></param>
	/// <param name="param"></param>
	private void onAutoFire(int id, object param)
	{
		bool flag = Convert.ToBoolean(param);
		// Close is visible while auto-fire is on and open while it is off, e.g. param true hides
		// BtnOpen.
		_btnAutoClose.gameObject.SetActive(flag);
		_btnAutoOpen.gameObject.SetActive(!flag);
	}

	/// <summary>
	/// 可以启动自动开火
	/// </summary>
	/// <param name="id"></param>
	/// <param name="param"></param>
	private void onAutoFireAvailable(int id, object param)
	{
		bool flag = Convert.ToBoolean(param);
		// One flag drives both buttons, so availability applies whichever one is currently shown.
		_btnAutoClose.interactable = flag;
		_btnAutoOpen.interactable = flag;
	}

	/// <summary>
	/// 设置自动开火
	/// </summary>
	/// <param name="flag"></param>
	void setAutoFire(bool flag)
	{
		GameController.instance.inputMgr.autoFire = flag;
	}

	private void isMatchMode()
	{
		_btnPrize.gameObject.SetActive(false);
		_btnMatch.gameObject.SetActive(false);
		_btnRecharge.gameObject.SetActive(false);
	}
}
