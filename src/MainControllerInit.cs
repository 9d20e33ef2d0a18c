/*
 * Start-up hooks for the main controller. beforeInit always returns true; afterInit registers the
 * login, unpacket, window and error-code tables, runs the module functions, adds its managers and
 * writes the client and config settings.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class MainControllerInit  {

    public static bool beforeInit()
    {
        return true;
    }

    public static void afterInit()
	{
		//--窗口--
        LoginRegister.init();

        //--手机网络--
        UnpacketRegister.init();

		WindowDefine.init();

        //--错误码--
        ErrorCodeDefine.init();

		//--插件检验  首次执行模块函数--
		GlobalTool.ExecAllFunctions<ModuleDefine>();

		SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrList.addMonoManager<HeartBeatManager>();

		// LoginRegister.init above has already queued start windows on this manager's instance
		// before it joins the list.
		SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrList.addManager<StartWindowMgr>();
        SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrList.addManager<URLManager>();

		MonoManagerBase<ClientManager, IClientManager>.instance.WriteConfig();
		ManagerBase<ConfigManager, IConfigManager>.instance.WriteConfig();

        SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrList.addMonoManager<AntiAddictionManager>();
	}
}
