/*
 * Registers the client-side description of each activity type with the DataActivityConfig module,
 * so that later lookups by type can find it. Init calls one Add method per type. Each method
 * builds a fresh ActivityConfigItem that pairs the type with a button icon and a UI prefab path,
 * and for most types also a switch code and a red-dot type. It then hands the item to
 * AddActivityConfig. ActivityInfo.Init returns false for any activity whose type has no config
 * registered this way.
 */
using UnityEngine;

public class ActivityDefine
{
	public static void Init()
	{
		// This must run before any ActivityInfo.Init call, because ActivityInfo.Init rejects an
		// activity whose type has no registered config.
		AddCDkeyConfig();
		AddExchangeConfig();
		AddHappyWealth();
		AddPointsRace();
		AddRechargeActivity();
		AddGoldActivity();
		AddSingleCharge();
		AddFishCollection();
		AddAuction();
		AddPrizeDraw();
		AddFortuneCat();
		AddSignIn();
		AddSevenDaysLogin();
	}

	private static void AddCDkeyConfig()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.CDKey;
		// Icon names are not unique: Icon_Activity02 is also used by SingleCharge, Icon_Activity03
		// by PointsRace and FishCollection, and Icon_Activity07 by HappyWealth and SevenDaysLogin,
		// so changing one image affects every entry that shares it.
		cfg.strButtonPicture = "Icon_Activity02";
		cfg.strWndPrebPath = "UIActivity/CdkeyPanel";
		cfg.SwitchCode = SwitchDefine.CDKey_TOGGLE;
		// No redDot is set for CDKey or Exchange, so the field keeps its default.
		// ActivityInfo.RecvReward only sends a red-dot event when redDot is non-zero.
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddExchangeConfig()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.Exchange;
		cfg.strButtonPicture = "Icon_Activity01";
		cfg.strWndPrebPath = "UIActivity/ExchangePanel";
		cfg.SwitchCode = SwitchDefine.ACTIVITY_TICKET_TOGGLE;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddHappyWealth()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.HappyWealth;
		cfg.strButtonPicture = "Icon_Activity07";
		cfg.strWndPrebPath = "UIActivity/HappyTreasurePanel";
		// HappyWealth sets neither SwitchCode nor redDot, so both stay at the ActivityConfigItem
		// defaults; PointsRace below does the same.
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddPointsRace()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.PointsRace;
		cfg.strButtonPicture = "Icon_Activity03";
		cfg.strWndPrebPath = "UIActivity/PointsRace";
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddRechargeActivity()
	{
		//新活动列表  活动中新增一种类型的活动
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.RechargeActivity;
		cfg.strButtonPicture = "Icon_Activity04";
		// The OperTask prefab is shared by RechargeActivity, FishCollectionActivity, GoldActivity
		// and SingleCharge, so the same panel opens for all four and only cfg.type tells them
		// apart.
		cfg.strWndPrebPath = "UIActivity/OperTask";
		cfg.redDot = RedDotType.RechargeActivity;
		cfg.SwitchCode = SwitchDefine.ACTIVITY_RECHARGE;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddFishCollection()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.FishCollectionActivity;
		cfg.strButtonPicture = "Icon_Activity03";
		cfg.strWndPrebPath = "UIActivity/OperTask";
		cfg.SwitchCode = SwitchDefine.ACTIVITY_FISHCOLLECTION;
		cfg.redDot = RedDotType.FishCollectionActivity;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddGoldActivity()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.GoldActivity;
		cfg.strButtonPicture = "Icon_Activity06";
		cfg.strWndPrebPath = "UIActivity/OperTask";
		cfg.SwitchCode = SwitchDefine.ACTIVITY_GOLD;
		cfg.redDot = RedDotType.GoldActivity;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddSingleCharge()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.SingleCharge;
		cfg.strButtonPicture = "Icon_Activity02";
		cfg.strWndPrebPath = "UIActivity/OperTask";
		// Red-dot type names do not always match the activity type names, for example SingleCharge
		// uses RedDotType.SingleChargeActivity and SignIn uses ActivitySignIn, so pair them by the
		// code here rather than by name.
		cfg.redDot = RedDotType.SingleChargeActivity;
		cfg.SwitchCode = SwitchDefine.ACTIVITY_SINGLE_RECHARGE;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddAuction()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.Auction;
		cfg.strButtonPicture = "Icon_Activity08";
		cfg.strWndPrebPath = "UIActivity/AuctionPanel";
		cfg.redDot = RedDotType.Auction;
		cfg.SwitchCode = SwitchDefine.AUCTION;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddSignIn()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.SignIn;
		cfg.strButtonPicture = "Icon_Activity09";
        cfg.strWndPrebPath = "UIActivity/SignInPanelV2";
        cfg.redDot = RedDotType.ActivitySignIn;
		cfg.SwitchCode = SwitchDefine.ACTIVITY_SIGN_IN;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddPrizeDraw()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.PrizeDraw;
		cfg.strButtonPicture = "Icon_Activity11";
		cfg.strWndPrebPath = "UIActivity/PrizeDrawPanel";
		cfg.redDot = RedDotType.ActivitySevenDaysRecharge;
		cfg.SwitchCode = SwitchDefine.ACTIVITY_PRIZE_DRAW;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddFortuneCat()
	{
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.FortuneCat;
		cfg.strButtonPicture = "Icon_Activity10";
		cfg.strWndPrebPath = "UIActivity/LuckyCatPanel";
		cfg.redDot = RedDotType.ActivityFortuneCat;
		cfg.SwitchCode = SwitchDefine.ACTIVITY_LUCKY_CAT;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}

	private static void AddSevenDaysLogin()
	{
		// 活动7日签到
		ActivityConfigItem cfg = new ActivityConfigItem();
		cfg.type = ActivityType.SevenDaysLogin;
		cfg.strButtonPicture = "Icon_Activity07";
		cfg.strWndPrebPath = "UIActivity/SevenDaysSigninPanel";
		cfg.redDot = RedDotType.ActivitySevenDaysLogin;
		cfg.SwitchCode = SwitchDefine.ACTIVITY_LOGIN;
		QWData.DataModule<QWData.DataActivityConfig>.instance.AddActivityConfig(cfg);
	}
}
