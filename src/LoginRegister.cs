/*
 * Registers the login module's parts with shared singletons. Init runs five static steps in a
 * fixed order: a user-level manager on the main controller, four data modules on the data center,
 * send message types and receive message ids on the login packet manager, and two start windows on
 * the start-window manager.
 */
using ValbeRo;
using FishStructs;
using DaldaDor;

public class LoginRegister
{

	static void initStartWindow()
    {
        ManagerBase<StartWindowMgr, IStartWindowMgr>.instance.AddStartWindow<AdNotifyPanel>(SwitchDefine.AD_NOTIFY);
        // Unlike the entry above, this one is keyed by a StartWindowMgr constant rather than a
        // panel type, and passes SwitchDefine.None as its switch.
        ManagerBase<StartWindowMgr, IStartWindowMgr>.instance.AddStartWindow(StartWindowMgr.FISHSCROE, SwitchDefine.None);
    }

	/// <summary>
    /// 管理类添加
    /// </summary>
    static void initManager()
    {
		SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrList.addManager<UserLevelManager>();
    }

    static void initData()
    {
		ValbeRo.ManagerBase<QWData.DataCenter, QWData.IDataCenter>.instance.addModule<QWData.DataVipRecharge>();
		ValbeRo.ManagerBase<QWData.DataCenter, QWData.IDataCenter>.instance.addModule<QWData.DataVipPackage>();
        ValbeRo.ManagerBase<QWData.DataCenter, QWData.IDataCenter>.instance.addModule<QWData.DataNotice>();
		ValbeRo.ManagerBase<QWData.DataCenter, QWData.IDataCenter>.instance.addModule<QWData.DataBackpack>();
    }

	/// <summary>
	/// 初始化通讯包
	/// </summary>
	static void initPacket()
	{
		// Send and receive registrations both go to this one manager instance.
		ILoginPacketManager mgr = ManagerBase<LoginPacketManager, ILoginPacketManager>.instance;
        
		mgr.addSendMsg<ReqLanguage>();
		mgr.addSendMsg<ReqCultureSwitch>();
        mgr.addSendMsg<ReqMailList>();
        mgr.addSendMsg<ReqQueryVipFishReward>();
		mgr.addSendMsg<ReqQueryNewUserGift>();
		mgr.addSendMsg<ReqUserPicture>();
		mgr.addSendMsg<ReqOrderBroadCast>();
        mgr.addSendMsg<ReqUserLimit>();
		mgr.addSendMsg<ReqUserLevel>();
        mgr.addSendMsg<ReqAccessToken>();
        mgr.addSendMsg<ReqYungroup>();
		mgr.addSendMsg<ReqIdentificationStatus>();
        mgr.addSendMsg<ReqTreasureDetail>();
    }

	/// <summary>
	/// 初始化接受包
	/// </summary>
	static void initRecvPacket()
	{
		ILoginPacketManager mgr = ManagerBase<LoginPacketManager, ILoginPacketManager>.instance;

        // The receive side registers MsgType ids, while the send side registers message classes.
        mgr.addRecvMsg(MsgType.PROTO_CLI_ALIAUTH_INFO_RESP);

        mgr.addRecvMsg(MsgType.GETPLAYERPICRESPONE);
        mgr.addRecvMsg(MsgType.QUERY_VIPFISHREWARD_RESPONE);
        mgr.addRecvMsg(MsgType.NEWUSER_GIFT_STATUS_RESPONSE);
    }

	/// <summary>
	/// Called from MainControllerInit.afterInit.
	/// </summary>
	public static void init()
	{
		initManager();
        initData();
        initPacket();
        initRecvPacket();
        initStartWindow();
    }
}
