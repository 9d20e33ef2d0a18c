using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using System.Collections;
using System.Collections.Generic;
using ValbeRo;

public class MainController : SingletonMonoBehaviorNoDestroy<MainController, IMainController>, IMainController
{
    private ManagerList _mgrList = new ManagerList();
    public bool isUseSkin
    {
        get
        {
#if UNITY_EDITOR ||UNITY_IOS || UNITY_ANDROID
            return false;
#else
            return true;
#endif
        }
    }

    private ManagerFunc _mgrFunc = new ManagerFunc();

    private Transform _GlobalUITrans;

    private static bool s_isQuit = false;
    public static bool isQuit
    {
        get { return s_isQuit; }
    }

    #region IMainController 实现

    public IController curController { get; set; }

    public ManagerFunc mgrFunc { get { return _mgrFunc; } }

    public ManagerList mgrList { get { return _mgrList; } }

    /// <summary>
    /// 全局 UI GameObject 
    /// </summary>
    public Transform GlobalUITrans
    {
        get { return _GlobalUITrans; }
    }

    public IWindowManager windowMgr
    {
        get
        {
            if (curController != null)
            {
                return curController.windowMgr;
            }

            return null;
        }
    }

    private IWindowManager _GlobalWindowMgr;
    public IWindowManager globalWndowMgr
    {
        get
        {
            if (_GlobalWindowMgr.IsNullOrDestroyed()
                && _GlobalUITrans.IsNotNullOrDestroyed())
            {
                var _gobj = new GameObject("GlobalWindowManger");
                UITools.addChild(_GlobalUITrans, _gobj);
                _gobj.transform.SetAsFirstSibling();
                _GlobalWindowMgr = _gobj.AddComponent<WindowManager>();
            }
            return _GlobalWindowMgr;
        }
    }

    #endregion
    protected override void Init()
    {
        ///在某些Release IL2CPP的环境下，提前获取一次数据能大大减少创建Instance时卡顿的问题。
        ///如果是Mono环境可以去掉下面的代码哦
        bool isFinished = SplashScreen.isFinished;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 30;
        ClientInfo.instance.enableDebug = false;
    }

    private void initMgrList()
    {
        if (s_isQuit)
        {
            return;
        }

        var tTrans = _transform.FindChild("GlobalManagers");
        if (tTrans != null)
        {
            GameObject.DestroyImmediate(tTrans.gameObject);
        }

        var tGMgr = new GameObject("GlobalManagers");
        tGMgr.transform.SetParent(this.transform);
        mgrList.init(tGMgr);
    }

    /// <summary>
    /// 开始游戏
    /// </summary>
    public void StartGame()
    {
        _GlobalUITrans = _transform.Find("GlobalUI");
        StartCoroutine(init());
    }

    private IEnumerator init()
    {
        yield return new WaitForEndOfFrame();
        MainControllerInit.beforeInit();
        initMgrList();

        // ClientManager adds the SdkManager, whose SDK calls InitFinish once it has read the settings.
        mgrList.addMonoManager<ClientManager>();
    }

    /// <summary>
    /// 初始化管理结束
    /// </summary>
    public void InitFinish()
    {
        StartLogin();
    }

    /// <summary>
    /// 开始登录
    /// </summary>
    public void StartLogin()
    {
        MainControllerInit.afterInit();


        instance.loadScene(SCENE.LOGO);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        _mgrFunc.release();
    }

    /// <summary>
    /// 加载场景
    /// </summary>
    public void loadScene(SCENE scene)
    {
        QWDebug.AddLog("loadScene test = {0}", scene);
        LoadSceneManager.instance.changeScene(scene);
    }

    /// <summary>
    /// 转到下一场景
    /// </summary>
    public void goNextScene()
    {
        if (curController != null)
        {
            this.loadScene(curController.nextScene);
        }
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    /// <param name="needConfirm"></param>
    public void quitGame(bool needConfirm = true)
    {
        if (!MonoManagerBase<SdkManager, ISdkManager>.instance.Sdk.IsNullOrDestroyed()
            && MonoManagerBase<SdkManager, ISdkManager>.instance.Sdk.HasChannelExitGame())
        {
            MonoManagerBase<SdkManager, ISdkManager>.instance.Sdk.ExitGame();
            return;
        }
        if (needConfirm)
        {
            var tNotify = MessageNotify.instance;
            tNotify.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.No));
            tNotify.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Yes), onQuit);
            tNotify.showNotify(LanguageManager.getValue(171026012)
                , string.Empty
                , false, true);
            return;
        }
        onQuit();
    }

    /// <summary>
    /// 跳转到错误场景
    /// </summary>
    public void JumpErrorScene(LoadSceneFinish func)
    {
        if (null != func)
            LoadSceneManager.instance.FinishCallBack = func;
        QWDebug.AddLog("loadScene test = {0}", SCENE.IDLE);
        LoadSceneManager.instance.changeScene(SCENE.IDLE);
    }

    private void onQuit()
    {
        UnityEngine.Application.Quit();
    }

    protected void OnApplicationQuit()
    {
        s_isQuit = true;
    }
}
