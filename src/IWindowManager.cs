using System;
using ValbeRo;
using UnityEngine;

/// <summary>
/// Server feature switch IDs. The values must match the server's IDs exactly and must never be
/// renumbered.
/// </summary>
[Serializable]
public enum SwitchDefine
{
    None = 0,
    /// <summary>
    /// The IDs are not in order: related switches share a prefix block, such as 1100 for activity
    /// and 1200 for shop.
    /// </summary>
    ACTIVIRY_BUTTON						= 1100,
	ACTIVITY_TICKET_TOGGLE				= 1101, //限时活动-领取奖券
	SHARE_TOGGLE						= 1102, //分享按钮
	CDKey_TOGGLE						= 1103, //兑换CDKey
	SHOP_BUTTON							= 1200, //购物按钮
	SHOP_GOLD_TOGGLE					= 1201, //商城游戏币toggle
	SHOP_DIAMOND_TOGGLE					= 1202, //商城宝石Toggle
	IOS_CHARGE_TYPE						= 1203, //ios充值类型
	IOS_CHARGE_SWITCH					= 1204, //ios充值方式开关
    SHOP_MOLE_TOGGLE                    = 1205,  //魔卡支付
    SHOP_EPAY_TOGGLE                    = 1206, //EPay支付
    SHOP_IPAY_TOGGLE                    = 1207, //iPay支付
    SHOP_ITEM_TOGGLE                    = 1208, //道具toggle
	TOPPANEL_TICKET						= 1300, //顶部面板城券开关
	TOPPANEL_TICKET_Add					= 1301, //+城券开关
	RANK_BUTTON							= 1400, //排行榜
	RANK_TICKET_TOGGLE					= 1401, //排行榜-城券
	RANK_GOLD_TOGGLE					= 1402, //排行榜-狩猎币
	RANK_BARBETTE_TOGGLE				= 1403, //排行榜-充值炮台
	RANK_DAILY_TOGGLE					= 1404, //排行榜-每日赚取
	RANK_LEVEL_TOGGLE					= 1405, //排行榜-炮倍榜
	EXCHANGE_BUTTON						= 1500, //兑换按钮开关
	FISHING_MAN_BUTTON					= 1600, //渔人码头
	ATHLETICS_BUTTON					= 1700, //竞技场
	/// <summary>
	/// This ID is distinct from ATHLETICS_BUTTON (1700), even though the two comments read the
	/// same.
	/// </summary>
	ATHLETICS_BUTTON_NEW				= 17000, //竞技场
	ATHLETICS_FISH_MAN					= 1701, //渔人码头竞技场
	ATHLETICS_GAME						= 1702, //游戏中竞技场入口
	ATHLETICS_FISH_LOW					= 1703, //初级渔人码头竞技场
	ATHLETICS_FISH_MIDDLE				= 1704, //中级渔人码头竞技场
	ATHLETICS_FISH_HIGH					= 1705, //高级渔人码头竞技场
	ATHLETICS_GAME_GOLD					= 1706, //狩猎币比赛
	ATHLETICS_GAME_LITTLE_TICKET		= 1707, //小城券比赛
	ATHLETICS_GAME_LARGE_TICKET			= 1708, //大城券比赛
	VIP_BUTTON							= 1800, //VIP系统
	TOPPANEL_DIAMOND					= 1900, //顶部面板宝石开关
	BAG_BUTTON							= 2000, //道具箱开关
	MAIL_BUTTON							= 2100, //邮件按钮
	SHARE_QQ							= 2200, //qq分享按钮	
	SHARE_QQZONE						= 2201, //分享到qq空间 
	SHARE_WECHAT						= 2202, //微信分享 
	SHARE_FRIEND						= 2203, //朋友圈分享                       
	SHARE_SINA							= 2204, //微博分享
	SHARE_MOBILE						= 2205, //盛大米币分享                         
	SPRING_FESTIVAL						= 2300, //新春时间
	CHANGE_ACCOUNT						= 2400, //切换账号
	USER_LEVEL							= 2402, //玩家等级
	CHAT_BUTTON							= 2500, //聊天窗口
	TICKET_FISH							= 2600, //奖券鱼播放开关
	ONLINE_GIFT							= 2700, //在线礼包
	HALL_SWITCH							= 2800, //大厅界面转盘
	ITEM_SWITCH							= 2900, //奖券按钮
	BULLET_SWITCH						= 3000, //子弹开关
	CHECK_IN							= 3100, //签到
	DAILY_TASK							= 3200, //每日任务
	VIP_PACKAGE							= 3300, //会员礼包
    REAL_NAME                           = 3500,//实名制
    REAL_NAME_NOTIFY                    = 3503,//实名制认证游戏内通知界面
    REAL_NAME_CLOSE_BUTTON              = 3504,//实名制认证游戏内通知界面关闭按钮
    /// <summary>
    /// 3501 is listed after 3503 and 3504. Order in source does not matter because every value is
    /// explicit.
    /// </summary>
    REAL_NAME_RECHARGE                  = 3501,//实名制充值功能
    LOGO                                = 3400,//logo
    EXCHANGE_COIN                       = 3600,//兑换游戏币
    FREE_COIN                           = 3700,//免费游戏币
    NOVICEPACKS                         = 3800,	//新手礼包
    NEWSHARE                            = 3900, //新版分享
    BANK                                = 4000,//银行开关
    /// <summary>
    /// Longer seven-digit IDs sit alongside the four-digit ones. Every ID must be unique.
    /// </summary>
    BANK_SAVE								= 1506506,	//银行存钱
    BANK_DRAW								= 1506507,	//银行取钱
    YUN_CENG                            = 1504000,// 多人房间开关
    CORNUCOPIA                          = 1001106,//聚宝盆
    AD_NOTIFY                           = 1503001,//公告开关（滚动通知）
    WEB_CLIENT                          = 1503002,//使用WEBClient请求开关【已弃用协议】
    HTTPS                               = 1503003,//https开关
    NEW_MATCH                           = 175000,	//新版比赛(包括长老赛以及其他类比赛)
    VISION_SWITCH                       = 1504100,	//各地域版开关
    EXCHANGE_BROWSER                    = 1304000,//兑换网页开关
    EXCHANGE_SWITCH                     = 1304100,	//兑换开关
    OFFER_ORDER                         = 1001201,	//话费兑换方式3：回复随机码
    SERVICE_OFF_NOTICE					= 1504200,	//服务器即将关闭开关
    FAMILY                              = 1504500, //家族聊天需求
    BARBETTE                            = 1504501, //跑马灯炮台信息开关
    TRUMPET                             = 1505100, //小喇叭开关
    VIPTABLEROOM						= 18000,	//VIP房间开关
    /// <summary>
    /// Activity switches 1104–1112 continue the 1100 block.
    /// </summary>
    AUCTION								= 1104,		//竞拍活动开关
    ACTIVITY_SIGN_IN					= 1105,		//累计签到活动开关
    ACTIVITY_LUCKY_CAT					= 1106,		//招财猫活动开关
    ACTIVITY_LOGIN						= 1107,		//七日登录活动开关
    ACTIVITY_PRIZE_DRAW					= 1108,		//幸运抽奖活动开关
    ACTIVITY_SINGLE_RECHARGE			= 1109,		//单笔充值活动开关 
    ACTIVITY_RECHARGE					= 1110,		//累计充值活动开关
    ACTIVITY_FISHCOLLECTION				= 1111,		//图鉴活动开关
    ACTIVITY_GOLD						= 1112,		//财神到活动开关
	DIAMOND_TO_GOLD						= 1209,		//钻石兑换游戏币
    HEAD_CUSTOM							= 4200,		//自定义头像开关
    GUN_RATE_LIMIT						= 1506000,	//竞技场限制高倍率炮功能开关
    CHECK_SKINS							= 1506100,	//查看皮肤开关
    MONTH_CARD							= 1504800,	//月卡开关
    YANHUA								= 1506200,	//烟花开关
    TREASURE							= 1506300,	//宝箱开关
	MESSAGE_BOARD                       = 1506400,  //留言板开关
	FISHING_SKILLS                      = 1506500,  //技能开关
    TORPEDO                             = 1506501,  //核弹开关
    GUN_EQUIP                           = 1506502,  //装备系统
	DAILY_PACKAGE                       = 1506503,  //新版每日礼包开关
    NOVICEPACKS_V2						= 1506504,	//新版新手礼包
    FISHING_DIAMOND                     = 1506505,  //捕鱼换钻石
}

/// <summary>
/// Window stack. hideCurWindow hides the current window before a new one is created, and param is
/// handed to the window.
/// </summary>
public interface IWindowManager
{
    WindowBase CurWindow { get; }
    int windowCount { get; }
	onCloseWIndow onCloseFunc { get; set; }
    WindowBase createWindow<T>(bool hideCurWindow = false, System.Object param = null) where T : WindowBase;

    WindowBase AddSubWindow<T>( System.Object param = null) where T: WindowBase;
    WindowBase createWindow<T>(string name, string prefabPath = "", bool hideCurWindow = false, System.Object param = null) where T : WindowBase;

    WindowBase AddSubWindow<T>(string name, string prefabPath = "", System.Object param = null) where T : WindowBase;

    void ClearCacheList();

	Transform effectList { get;}
}
