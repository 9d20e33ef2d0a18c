/*
 * Builds the in-game main panel and keeps it in step with game events. In onAwake it finds child
 * buttons by path and hooks the exit and auto-fire clicks. It builds window-opening buttons
 * through MainButton.initButton, hides the torpedo list, and registers for auto-fire and
 * account-sync events. In onStart it shows the lottery count, switches auto-fire off on the
 * controller's input manager, and hands the frozen and lock skill buttons to the skill manager.
 * Clicks only write the auto-fire flag; the buttons swap or change interactability only when the
 * autoFire and autoFireAvailable events arrive.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class BaseGameMainPanel : QWMonoBehaviour,IGameMainPanel
{
	protected QWButton _btnExit;			//退出游戏
	protected QWButton _btnAutoClose;		//关闭自动开火模式
	protected QWButton _btnAutoOpen;		//开启自动开火模式
	protected QWButton _btnPrize;			//奖卷
	protected QWButton _btnMatch;			//比赛按钮
	protected QWButton _btnRecharge;		//商城
	protected QWButton _btnTorpedoOpen;		//鱼雷列表开启按钮
	protected QWButton _btnTorpedo;         //鱼雷列表
    protected QWButton _btnTreasure;        //领宝藏按钮
	protected SkillButton _btnLock;			//锁定 冰冻技能按钮
	protected SkillButton _btnFrozen;

	protected Transform _torpedoTrans;		//炮弹滚动列表
	protected Text _txtLottery;				//奖券数量
	protected Transform _LotteryPoint;		//奖券的坐标点
	/// <summary>
	/// Returns Vector3.zero when the anchor was never found or has been destroyed, so callers get
	/// the origin instead of an exception.
	/// </summary>
	public Vector3 LotteryPoint
	{
		get
		{
			if (!_LotteryPoint.IsNullOrDestroyed())
			{
				return _LotteryPoint.position;
			}
			return Vector3.zero;
		}
	}
	protected override void onAwake()
	{
		base.onAwake();
		_btnExit = _transform.findChild<QWButton>("BtnExit");
        //退出
        if (!_btnExit.IsNullOrDestroyed())
        {
            _btnExit.onClickFunc = onExit;
        }
        //按钮
        _btnAutoOpen = _transform.findChild<QWButton>("AutoFire/BtnOpen");
        _btnAutoOpen.onClickFunc = onOpenAuto;
		_btnAutoClose = _transform.findChild<QWButton>("AutoFire/BtnClose");
		_btnAutoClose.onClickFunc = onCloseAuto;

        _btnPrize = MainButton.initButton<MysteryShopWindow>(_transform, "BtnPrize", SwitchDefine.EXCHANGE_BUTTON);
        // The count text and the anchor are both looked up under the prize button, so without that
        // button LotteryPoint falls back to zero.
        if (!_btnPrize.IsNullOrDestroyed())
        {
            //展示奖卷数量
            _txtLottery = _btnPrize.transform.FindChild<Text>("Lottery/LotteryCount");
            //奖券的坐标点
            _LotteryPoint = _btnPrize.transform.FindChild("Lottery/LotteryPoint");
        }
        _btnMatch = MainButton.initButton<MatchWindow>(_transform, "BtnMatch", SwitchDefine.NEW_MATCH);
        //商城按钮
        _btnRecharge = MainButton.initButton<MallWindow>(_transform, "BtnRecharge", SwitchDefine.SHOP_BUTTON);
		//领宝藏按钮
        _btnTreasure = MainButton.initButton<TreasureSeasWindow>(_transform, "BtnTreasure", SwitchDefine.TREASURE, true);
        _btnTorpedo = _transform.findChild<QWButton>("BtnTorpedo");
		_torpedoTrans = _transform.FindChild("BtnListTorpedo");
        //鱼雷列表的开关
        _btnTorpedoOpen = _torpedoTrans.findChild<QWButton>("BtnTorpedoOpen");
        // The torpedo list starts hidden; its open button is looked up first so the lookup still
        // works.
        _torpedoTrans.gameObject.SetActive(false);
		_btnLock = _transform.findChild<SkillButton>("BtnLock");
		_btnFrozen = _transform.findChild<SkillButton>("BtnFrozen");
        //注册监听事件
        register(Event_GAME.autoFire, onAutoFire);
        //注册监听事件
        register(Event_GAME.autoFireAvailable, onAutoFireAvailable);
        //注册监听事件
        register(Event_Commen.recvUpdateAccountInfo, onMyInfoSync);
	}
	protected override void onStart()
	{
		base.onStart();
		// Filled here as well as on every account sync, so the count shows before the first sync
		// event.
		ShowLottery();
		// Auto-fire always starts off; the open and close buttons keep their prefab state until an
		// autoFire event arrives.
		setAutoFire(false);
		// Binds the frozen and lock skills to the skill buttons located in onAwake.
		GameSceneMgr.instance.SkillMgr.AddSkill<FrozenSkill>(_btnFrozen);
		GameSceneMgr.instance.SkillMgr.AddSkill<LockSkill>(_btnLock);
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
		// Convert.ToBoolean turns a null param into false; for param true the close button is
		// shown and the open button hidden.
		bool flag = Convert.ToBoolean(param);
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
		// Both buttons share one interactable state, so whichever one is visible follows
		// availability.
		_btnAutoClose.interactable = flag;
		_btnAutoOpen.interactable = flag;
	}

	/// <summary>
	/// 设置自动开火
	/// </summary>
	/// <param name="flag"></param>
	void setAutoFire(bool flag)
	{
		// Only the input manager's flag is written here; the visible buttons change only in
		// onAutoFire.
		GameController.instance.inputMgr.autoFire = flag;
	}

	/// <summary>
	/// 检测账户信息监听事件
	/// </summary>
	/// <param name="id"></param>
	/// <param name="param"></param>
	private void onMyInfoSync(int id, object param)
	{
		ShowLottery();
	}

	/// <summary>
	/// 设置并展示奖卷数量
	/// </summary>
	void ShowLottery()
	{
		var self = DataGame.instance.room.getSelf();
		// With no local player record yet, the text keeps its previous value until the next
		// account sync.
		if (self.IsNullOrDestroyed())
			return;
		// Shown as a plain integer string, e.g. a userLottery of 250 displays "250".
		_txtLottery.text = self.userLottery.ToString();
	}
}
