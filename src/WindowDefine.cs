/*
 * Registers UI window types against prefab paths under UIPanel, with one WindowManager.addWindow
 * call per type inside the static init. Each type and each path appears only once in the list. The
 * path string is the only link shown here between a class and its asset. Many paths do not match
 * their class names, so renaming either side means editing the matching line here.
 */
using ValbeRo;
using UnityEngine;

/// <summary>
/// 窗口添加
/// </summary>
public class WindowDefine
{
   /// <summary>
   /// Nothing here guards against a second call; how a repeated registration is treated is up to
   /// WindowManager.addWindow.
   /// </summary>
   public static void init()
   {
        WindowManager.addWindow<DailyTaskWindow>("UIPanel/DailyTaskPanel");                 // 每日任务
        WindowManager.addWindow<RankWindow>("UIPanel/RankPanel");                           // 排行榜
        // ActivityWindow is bound to the ActivityPanel_V2 path, so pointing this type at another
        // prefab means changing only this string.
        WindowManager.addWindow<ActivityWindow>("UIPanel/ActivityPanel_V2");                // 活动
        WindowManager.addWindow<UserInfoPanel>("UIPanel/UserInfoPanel");                    // 个人信息面板
        WindowManager.addWindow<NoticeWindow>("UIPanel/NoticePanel");                       // 公告
        WindowManager.addWindow<PointExplainWindow>("UIPanel/PointExplainWindow");          // 积分倍率说明界面
        WindowManager.addWindow<VipRoomTableWindow>("UIPanel/VipRoomPanel");                // VIP房_桌子界面
        WindowManager.addWindow<MonthCardWindow>("UIPanel/MonthCardPanel");                 // 月卡界面
        WindowManager.addWindow<MultipleRankWindow>("UIPanel/MultipleRankWindow");          // 倍率榜
        WindowManager.addWindow<DiamondToGoldWindow>("UIPanel/DiamondToGoldWindow");        // 钻石转金币界面
        WindowManager.addWindow<SignInWindow>("UIPanel/SignInWindow");                      // 签到窗口
        WindowManager.addWindow<SettingWindow>("UIPanel/SettingWindow");                    // 设置界面
        WindowManager.addWindow<AutographPanel>("UIPanel/AutographPanel");                  // 个性签名
        WindowManager.addWindow<NameModifyPanel>("UIPanel/NameModifyPanel");                // 姓名修改
        WindowManager.addWindow<ExplainPanel>("UIPanel/ExplainPanel");                      // 作痛说明
        // TorpedoWindow and TorpedoGiveConfirmWindow, registered further down, are separate types;
        // the confirm window's path matches its class name.
        WindowManager.addWindow<TorpedoWindow>("UIPanel/TorpedoWindow");                    // 鱼雷窗口
        WindowManager.addWindow<ExchangeCoinWindow>("UIPanel/ExchangeCoinPanel");           // 兑换
        WindowManager.addWindow<RewardWindow>("UIPanel/RewardPanel");                       // 领取京东卡界面
        // BindPhonePanel loads PhonePanel, so a search by class name alone will not find this
        // asset path.
        WindowManager.addWindow<BindPhonePanel>("UIPanel/PhonePanel");                      // 绑定手机
        WindowManager.addWindow<AdNotifyPanel>("UIPanel/AdNotifyPanel");                    // 跑马灯公告界面
        WindowManager.addWindow<TrumpetWindow>("UIPanel/TrumpetWindow");                    // 小喇叭
        WindowManager.addWindow<QuitVipRoomPanel>("UIPanel/QuitVipRoomPanel");              // 立即退出VIP房间界面
        WindowManager.addWindow<TorpedoGiveConfirmWindow>("UIPanel/TorpedoGiveConfirmWindow"); //赠送鱼雷确认界面
        WindowManager.addWindow<ServicePanel>("UIPanel/ServicePanel");                      // 客服面板
        WindowManager.addWindow<MatchNotifyWindow>("UIPanel/MatchNotifyWindow");            // 比赛公告
        WindowManager.addWindow<FreeCoinPanel>("UIPanel/FreeCoinPanel");                    // 免费领取
        WindowManager.addWindow<MallWindow>("UIPanel/MallWindow");                          // 商城
        // TreasureHelpPanel maps to TreasureExplainPanel, while TreasureSeasWindow further down is
        // a separate registration with its own path.
        WindowManager.addWindow<TreasureHelpPanel>("UIPanel/TreasureExplainPanel");         // 寻宝者
        WindowManager.addWindow<FishRewardWindow>("UIPanel/FishRewardWindow");              //奖励中奖公告
        // VipRoomMallHelp is bound to VipRoomHelpWindow; the type name and the path name differ in
        // both stem and suffix.
        WindowManager.addWindow<VipRoomMallHelp>("UIPanel/VipRoomHelpWindow");              // VIP房说明
        WindowManager.addWindow<RealNameNotifyPanel>("UIPanel/RealNameNotifyPanel");        // 实名公告 领取奖励
        WindowManager.addWindow<SharpTimeGiftPanel>("UIPanel/SharpTimeGiftPanel");          //分享有礼界面
        WindowManager.addWindow<RegisterAccountWindow>("UIPanel/RegisterAccountWindow"); //注册页面
        // The path HapplyTreasurePanel is used exactly as written and shares no stem with
        // HappyWealthPanel, so it must stay in step with the asset's actual name.
        WindowManager.addWindow<HappyWealthPanel>("UIPanel/HapplyTreasurePanel");            // 快乐海洋
        WindowManager.addWindow<ArenaRoomDetailPanel>("UIPanel/ArenaRoomDetailPanel");            // 竞技场详情

        WindowManager.addWindow<PointsRaceHistoryWindow>("UIPanel/PointsRaceHistoryWindow"); // 积分赛历史记录

        // RoomTableWindow (RoomTablePanel) is distinct from VipRoomTableWindow (VipRoomPanel);
        // each has its own type and its own path.
        WindowManager.addWindow<RoomTableWindow>("UIPanel/RoomTablePanel"); // 金币房

        WindowManager.addWindow<TreasureSeasWindow>("UIPanel/TreasureSeasWindow");          // 寻宝海域面板
        WindowManager.addWindow<HeadSelectPanel>("UIPanel/HeadSelectPanel");                // 头像选择界面

        // Both the class and the path carry the _v2 suffix, unlike ActivityWindow and
        // AccountPanel, where only the path ends in _V2.
        WindowManager.addWindow<NovicePackageWindow_v2>("UIPanel/NovicePackageWindow_v2");                // 新人礼包

        WindowManager.addWindow<VipPackageWindow>("UIPanel/VipPackagePanel");               // vip礼包
        WindowManager.addWindow<VipPrivilegesWindow>("UIPanel/VipPrivilegesWindow");        // vip特权
        WindowManager.addWindow<ArenaWindow>("UIPanel/ArenaWindow");           // 竞技场
        WindowManager.addWindow<MysteryShopWindow>("UIPanel/MysteryShopPanel");             // 神秘商店

        WindowManager.addWindow<HelpWindow>("UIPanel/HelpWindow");           // 帮助窗口界面

        WindowManager.addWindow<PwdModifyPanel>("UIPanel/PwdModifyPanel");                  // 修改密码界面
        WindowManager.addWindow<AccountPanel>("UIPanel/AccountPanel_V2");                   // 账号管理

        WindowManager.addWindow<PwdResetWindow>("UIPanel/PwdResetWindow");                   // 重置密码
        WindowManager.addWindow<AgreementWindow>("UIPanel/AgreementPanel");                 // 用户协议界面
        WindowManager.addWindow<SystemHeadSelectPanel>("UIPanel/SystemHeadSelectPanel");    // 系统头像选择

        WindowManager.addWindow<MessageBoardPanel>("UIPanel/MessageBoardPanel");                   //留言板
        WindowManager.addWindow<MatchWindow>("UIPanel/MatchPanel");                         // 比赛界面
        WindowManager.addWindow<MatchDetailPanel>("UIPanel/MatchDetailPanel");              // 比赛详情
        // The backpack window and its phone and address sub-windows are registered as three
        // independent types with three separate paths.
        WindowManager.addWindow<BackpackWindow>("UIPanel/BackpackWindow");
        WindowManager.addWindow<BackpackPhoneSubWindow>("UIPanel/BackpackPhoneSubWindow");  //背包-手机
        WindowManager.addWindow<BackpackAddressSubWindow>("UIPanel/BackpackAddressSubWindow"); //背包-收货地址
        WindowManager.addWindow<MailPanel>("UIPanel/MailPanel");                            // 邮箱
        WindowManager.addWindow<GunEquipWindow>("UIPanel/GunEquipWindow");                 // 枪械强化界面
        WindowManager.addWindow<DailyPackageWindow>("UIPanel/DailyPackageWindow");
        WindowManager.addWindow<AuctionWindow>("UIPanel/AuctionWindow");                    // 拍卖

        // StoreHouseWindow loads StoreHousePanel; adding a window means adding one line here with
        // its type and prefab path.
        WindowManager.addWindow<StoreHouseWindow>("UIPanel/StoreHousePanel");

    }
}
