/*
 * Collects the hall's buttons on Awake, hides them all, and in Start shows and wires only those
 * that switches and player data allow. MainButton instances go into one name-keyed map and are
 * bound to a window type through initPanel. Other QWButtons go into a second map and get a click
 * callback. Several buttons register UI events and send requests, and the replies later toggle
 * badges or visibility through the handlers here. The red-dot info request goes out last in Start,
 * after all the red-dot receivers created here exist.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HallButtonList : QWMonoBehaviour
{
	private void Awake()
	{
		// The parameterless overload skips inactive objects, so a button under an inactive parent
		// is never collected or shown.
		QWButton[] componentsInChildren = this._gameObject.GetComponentsInChildren<QWButton>();
		int num = componentsInChildren.Length;
		for (int i = 0; i < num; i++)
		{
			// Every collected button starts hidden, so a button that Start never initializes stays
			// hidden.
			componentsInChildren[i].gameObject.SetActive(false);
			if (componentsInChildren[i] is MainButton)
			{
				MainButton mainButton = componentsInChildren[i] as MainButton;
				if (!SystemObjectEx.IsNullOrDestroyed(mainButton))
				{
					// Buttons are keyed by GameObject name. With two buttons of the same name, the
					// later one in the array replaces the earlier, which stays hidden.
					this._mainButtonList[componentsInChildren[i].gameObject.name] = mainButton;
				}
			}
			else
			{
				this._qwButtonList[componentsInChildren[i].gameObject.name] = componentsInChildren[i];
			}
		}
	}

	private void Start()
	{
		this.ShowBtnHappyWealth();
		this.ShowIdentificationBtn();
		this.ShowNewUser();
		this.ShowActivity();
		this.ShowVipPackageActivity();
		this.ShowMonthCard();
		// When a flag's switch is off, the button stays hidden but is still bound to its window
		// and red dot.
		this.initMainButton<MallWindow>("btnPayment", SwitchDefine.VIP_BUTTON, RedDotType.None, RedDotGroup.Default);
		// btnStart and btnService get no window. Clicks go to the callbacks here, with no switch
		// check.
		this.initQWButton("btnStart", new Action(this.onQuickStart), SwitchDefine.None);
		this.initQWButton("btnService", new Action(this.onService), SwitchDefine.None);
		this.initMainButton<ArenaWindow>("btnArena", SwitchDefine.FISHING_MAN_BUTTON, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<MysteryShopWindow>("btnShop", SwitchDefine.EXCHANGE_BUTTON, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<MatchWindow>("btnMatch", SwitchDefine.NEW_MATCH, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<BackpackWindow>("btnBank", SwitchDefine.None, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<TorpedoWindow>("btnBarbette", SwitchDefine.TORPEDO, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<SettingWindow>("btnSetting", SwitchDefine.None, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<RankWindow>("btnRank", SwitchDefine.RANK_BUTTON, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<MailPanel>("btnMail", SwitchDefine.MAIL_BUTTON, RedDotType.MailButton, RedDotGroup.Mail);
		this.ShowFreeCoinBtn();
		this.initMainButton<NoticeWindow>("btnNotice", SwitchDefine.BULLET_SWITCH, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<NoticeWindow>("btnCornucopia", SwitchDefine.CORNUCOPIA, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<DailyTaskWindow>("btnDailyTask", SwitchDefine.DAILY_TASK, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<AuctionWindow>("btnAuction", SwitchDefine.AUCTION, RedDotType.None, RedDotGroup.Default);
		this.initMainButton<TreasureSeasWindow>("btnTreasureSeas", SwitchDefine.TREASURE, RedDotType.None, RedDotGroup.Default);
		this.InitFreeCoinBtn();
		this.initMainButton<DailyPackageWindow>("btnDailyPackage", SwitchDefine.DAILY_PACKAGE, RedDotType.None, RedDotGroup.Default);
		// This must stay last, so the red-dot reply finds every receiver that the calls above
		// created.
		this.InitFinish();
	}

	/// <summary>
	/// Sets up the message-board button with its red dot, then asks the message-board manager for
	/// new info.
	/// </summary>
	private void InitFreeCoinBtn()
	{
		this.initMainButton<MessageBoardPanel>("btnMessageBoard", SwitchDefine.MESSAGE_BOARD, RedDotType.MessageBoard, RedDotGroup.Default);
		MonoManagerBase<MessageBoardManager, IMessageBoardManager>.instance.ReqNewMsgbrdInfo();
	}

	private void ShowFreeCoinBtn()
	{
		MainButton mainButton = this.initMainButton<FreeCoinPanel>("btnFreeCoin", SwitchDefine.None, RedDotType.FreeCoinButton, RedDotGroup.FreeCoin);
		if (!SystemObjectEx.IsNullOrDestroyed(mainButton))
		{
			// The button was made active above with no switch. It is then shown only when the user
			// is legal and FREE_COIN is on. For example, isLegal true with FREE_COIN off hides it.
			mainButton.gameObject.SetActive(DataModule<DataUser>.instance.isLegal && DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.FREE_COIN, false));
		}
	}

	private void InitFinish()
	{
		ManagerBase<RedDotManager, IRedDotManager>.instance.ReqRedDotInfo();
	}

	/// <summary>
	/// Returns null for an unknown name and returns a destroyed button untouched. Otherwise it sets
	/// the callback and always shows the button, since no switch is read here.
	/// </summary>
	private QWButton initQWButton(string name, Action func = null, SwitchDefine flag = SwitchDefine.None)
	{
		if (!this._qwButtonList.ContainsKey(name))
		{
			return null;
		}
		QWButton qwbutton = this._qwButtonList[name];
		if (SystemObjectEx.IsNullOrDestroyed(qwbutton))
		{
			return qwbutton;
		}
		qwbutton.onClickFunc = func;
		qwbutton.gameObject.SetActive(true);
		return qwbutton;
	}

	/// <summary>
	/// Returns null for an unknown name. Otherwise active stays true unless a non-None flag's
	/// switch is off: MAIL_BUTTON off gives a hidden button that still gets
	/// initPanel&lt;MailPanel&gt; and its red-dot receiver. Callers check the result with
	/// IsNullOrDestroyed before using it further.
	/// </summary>
	private MainButton initMainButton<T>(string name, SwitchDefine flag = SwitchDefine.None, RedDotType dotType = RedDotType.None, RedDotGroup group = RedDotGroup.Default) where T : WindowBase
	{
		bool active = true;
		if (!this._mainButtonList.ContainsKey(name))
		{
			return null;
		}
		if (flag != SwitchDefine.None && !DataModule<DataSwitch>.instance.SwitchFlag(flag, false))
		{
			active = false;
		}
		MainButton mainButton = this._mainButtonList[name];
		mainButton.gameObject.SetActive(active);
		mainButton.initPanel<T>();
		if (dotType != RedDotType.None)
		{
			// The receiver hangs off the button's transform under the given group, so the red-dot
			// manager can update it later.
			ManagerBase<RedDotManager, IRedDotManager>.instance.CreateRecver(dotType, mainButton.transform, group);
		}
		return mainButton;
	}

	private void ShowVipPackageActivity()
	{
		this._btnVipPackage = this.initMainButton<VipPackageWindow>("btnVipPackage", SwitchDefine.VIP_PACKAGE, RedDotType.None, RedDotGroup.Default);
		// A missing btnVipPackage skips the badge, the listener and the info request.
		if (SystemObjectEx.IsNullOrDestroyed(this._btnVipPackage))
		{
			return;
		}
		// The Surprised badge takes its first state from current data; OnRecvVipPackage refreshes
		// it when the info reply arrives.
		this._btnVipPackage.transform.FindChild("Surprised").gameObject.SetActive(DataModule<DataVipPackage>.instance.isShowActivity);
		if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIP_PACKAGE, false))
		{
			// The listener and the request exist only when VIP_PACKAGE is on, which is the same
			// switch that decided whether the button is visible.
			this.register(Event_UI.recvVipPackageInfo, new onEventFunc(this.OnRecvVipPackage));
			MonoManagerBase<VipPackageManager, IVipPackageManager>.instance.SendVipPackageInfoReq();
		}
	}

	private void OnRecvVipPackage(int id, object param)
	{
		this._btnVipPackage.transform.FindChild("Surprised").gameObject.SetActive(DataModule<DataVipPackage>.instance.isShowActivity);
	}

	private void onQuickStart()
	{
		MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame();
	}

	private void onService()
	{
		WindowManager.CreateWindow<ServicePanel>(false, true, true, null);
	}

	private void ShowIdentificationBtn()
	{
		// Both the REAL_NAME switch and the ShowIdentificationBtn flag must hold. Otherwise
		// _btnIdentification stays null and the button stays hidden from Awake.
		if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME, false) && DataModule<DataRealName>.instance.ShowIdentificationBtn)
		{
			this._btnIdentification = this.initQWButton("btnIdentification", new Action(this.onShowRealName), SwitchDefine.None);
			this.register(Event_UI.OnIdentificationStatusChange, new onEventFunc(this.OnIdentificationStatusChange));
			// The happy-wealth refresh listener is registered only on this branch, so HappyWealth
			// updates follow the identification conditions.
			this.register(Event_UI.RecHappyWealthStatus, new onEventFunc(this.OnHappyWealthNotice));
		}
	}

	private void onShowRealName()
	{
		WindowManager.CreateWindow<AccountPanel>(false, true, true, AccountPanel.SelectedAccountToggleType.RealName);
	}

	private void OnIdentificationStatusChange(int id, object param)
	{
		if (!SystemObjectEx.IsNullOrDestroyed(this._btnIdentification))
		{
			// With REAL_NAME switched off the button is forced hidden, whatever
			// ShowIdentificationBtn says.
			if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME, false))
			{
				this._btnIdentification.gameObject.SetActive(DataModule<DataRealName>.instance.ShowIdentificationBtn);
			}
			else
			{
				this._btnIdentification.gameObject.SetActive(false);
			}
		}
	}

	private void OnHappyWealthNotice(int id, object param)
	{
		this.ShowBtnHappyWealth();
	}

	/// <summary>
	/// Runs from Start and again on each happy-wealth notice. Each run re-binds the panel and then
	/// sets visibility from GetHappyWealthStatus.
	/// </summary>
	private void ShowBtnHappyWealth()
	{
		this._btnHappyWealth = this.initMainButton<HappyWealthPanel>("btnHappyWealth", SwitchDefine.None, RedDotType.None, RedDotGroup.Default);
		if (!SystemObjectEx.IsNullOrDestroyed(this._btnHappyWealth))
		{
			this._btnHappyWealth.gameObject.SetActive(DataModule<DataWealth>.instance.GetHappyWealthStatus());
		}
	}

	private void ShowActivity()
	{
		this._btnActivity = this.initMainButton<ActivityWindow>("btnActivety", SwitchDefine.None, RedDotType.ActivityButton, RedDotGroup.Activity);
		// The button is bound and its event handlers registered before the points-race request, so
		// the reply can reach OnPointsRaceStatusChange.
		this.register(Event_UI.recvActivityRedPoint, new onEventFunc(this.OnPointActivity));
		this.register(Event_UI.PointsRaceStatusChangeInHall, new onEventFunc(this.OnPointsRaceStatusChange));
		MonoManagerBase<PointsRaceManager, IPointsRaceManager>.instance.ReqPointsRaceInfo();
	}

	private void ShowMonthCard()
	{
		this._btnMonthCard = this.initMainButton<MonthCardWindow>("btnMonthCard", SwitchDefine.MONTH_CARD, RedDotType.None, RedDotGroup.Default);
		if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.MONTH_CARD, false))
		{
			// TipsItem starts hidden and is shown only by the month-card info reply.
			this._monthCardNotify = this._btnMonthCard.transform.Find("TipsItem");
			this._monthCardNotify.gameObject.SetActive(false);
			this.register(Event_UI.OnRecvMonthCardInfo, new onEventFunc(this.OnRecvMonthCardNotify));
			MonoManagerBase<MonthCardManager, IMonthCardManager>.instance.ReqMonthCardInfo();
		}
	}

	private void OnRecvMonthCardNotify(int id, object param)
	{
		// The badge shows only when the player both holds a month card and has a reward to claim.
		bool active = DataModule<DataMonthCard>.instance.MonthCard.HasReward && DataModule<DataMonthCard>.instance.MonthCard.HasMonthCard;
		this._monthCardNotify.gameObject.SetActive(active);
	}

	private void OnPointsRaceStatusChange(int id, object param)
	{
		// The event payload must be a boolean; the cast throws on any other type.
		bool active = (bool)param;
		GameObject gameObject = this._btnActivity.transform.FindChild("TipsItem").gameObject;
		gameObject.SetActive(active);
	}

	private void OnPointActivity(int id, object param)
	{
	}

	private void ShowNewUser()
	{
		if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.NOVICEPACKS_V2, false) && DataModule<DataUser>.instance.UserGiftInfo.isNewUser)
		{
			// The button is set up only when NOVICEPACKS_V2 is on and the user is new. Otherwise
			// _btnNewUser stays null and the button stays hidden.
			this._btnNewUser = this.initMainButton<NovicePackageWindow_v2>("btnNewUser_V2", SwitchDefine.NOVICEPACKS_V2, RedDotType.None, RedDotGroup.Default);
			this.register(Event_UI.recvNewUserGiftInfo, new onEventFunc(this.OnRecvNewUserGiftInfo));
		}
	}

	private void OnRecvNewUserGiftInfo(int id, object param)
	{
		if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.NOVICEPACKS_V2, false))
		{
			// The button hides once the gift info reports that the user is no longer new.
			this._btnNewUser.gameObject.SetActive(DataModule<DataUser>.instance.UserGiftInfo.isNewUser);
		}
	}

	/// <summary>
	/// Filled in Awake by GameObject name; lookups by name in initMainButton return null for names
	/// absent here.
	/// </summary>
	private Dictionary<string, MainButton> _mainButtonList = new Dictionary<string, MainButton>();

	private Dictionary<string, QWButton> _qwButtonList = new Dictionary<string, QWButton>();

	/// <summary>
	/// The TipsItem child of the month-card button, set only when MONTH_CARD is on.
	/// </summary>
	private Transform _monthCardNotify;

	private MainButton _btnNewUser;

	private MainButton _btnMonthCard;

	private MainButton _btnHappyWealth;

	private QWButton _btnIdentification;

	private QWButton _btnActivity;

	private QWButton _btnVipPackage;

	private MainButton _btnMessageBoard;
}
