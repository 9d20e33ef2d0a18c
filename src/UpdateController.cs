/*
 * Drives the update scene's startup: it picks the scene to go to next, then shows either the
 * real-name panel or the notice and enter button. If the update manager has not finished and no
 * switch data is loaded yet, it waits for readSucc first. While the real-name window is up, the
 * update panel is hidden and the controller waits for realNameSucc, unregistering as soon as it
 * arrives. The panel is shown again before the notice opens.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
public class UpdateController : ValbeRo.ControllerBase<UpdateController>
{
    private UpdatePanel _updatePanel;

    public UpdatePanel updatePanel
    {
        get { return _updatePanel; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public UpdateController()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        base.onAwake();

        ValbeRo.LoginAccount account = new ValbeRo.LoginAccount();
        // AUTOLOGIN is the default. Only when no saved account can be read do loginType 2 or 3
        // pick a different login scene; any other type keeps AUTOLOGIN.
        _nextScene = ValbeRo.SCENE.AUTOLOGIN;
        if (!account.read())
        {
            if (ValbeRo.Singleton<ClientInfo>.instance.loginType == 2)
            {
                _nextScene = ValbeRo.SCENE.LOGIN_YUENAN;
            }
            else if (ValbeRo.Singleton<ClientInfo>.instance.loginType == 3)
            {
                _nextScene = ValbeRo.SCENE.LOGIN_SDKANDGUEST;
            }
        }

        _updatePanel = UITools.findChild<UpdatePanel>(transform, "MainPanel");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        base.onStart();

        // Every case except an unfinished update with an empty switch table goes straight on,
        // since showRealNamePanel reads REAL_NAME_NOTIFY from that table.
        if (ValbeRo.MonoManagerBase<ValbeRo.UpdateManager, ValbeRo.IUpdateManager>.instance.status == ValbeRo.UpdateManager.STATUS.Finish)
        {
            showRealNamePanel();
        }
        else if (QWData.DataModule<QWData.DataSwitch>.instance.count() <= 0)
        {
            register(Event_Update.readSucc, onRecvFinish);
            // init shows the waiting status and hides the enter button until onRecvFinish runs.
            _updatePanel.init();
        }
        else
        {
            showRealNamePanel();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void onRecvFinish(int id, object param)
    {
        showRealNamePanel();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void shoNotice()
    {
        // The notice is skipped when the main controller's window manager is null or destroyed, or
        // when there are no notices.
        if (SystemObjectEx.IsNullOrDestroyed(ValbeRo.SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.windowMgr))
        {
            return;
        }

        if (QWData.DataModule<QWData.DataNotice>.instance.getCount() <= 0)
        {
            return;
        }

        WindowBase window = ValbeRo.SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.windowMgr.createWindow<NoticeWindow>(false, null);
        if (window == null)
        {
            return;
        }

        window.transform.localPosition = new Vector3(0f, 50f, 0f);
        window.canCancel = false;
        window.show(false, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void showRealNamePanel()
    {
        // The panel appears only if the saved flag is not 1 and the REAL_NAME_NOTIFY switch is on.
        // For example, a flag of 1 from an earlier confirm goes straight to
        // ShowNoticeAndEnterGame.
        if (SettingTool.readInt("RealName_Notify", 0) != 1
            && QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME_NOTIFY, false))
        {
            _updatePanel.Show(false);
            register(Event_Update.realNameSucc, onRecvRealName);
            WindowManager.CreateWindow<RealNameNotifyPanel>(true, true, true, null);
            return;
        }

        ShowNoticeAndEnterGame();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void onRecvRealName(int id, object param)
    {
        // Unregistering first keeps a second realNameSucc from running the notice flow twice.
        unRegister(Event_Update.realNameSucc, onRecvRealName);
        ShowNoticeAndEnterGame();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowNoticeAndEnterGame()
    {
        // The panel is reactivated first because showRealNamePanel may have hidden it.
        _updatePanel.Show(true);
        shoNotice();
        _updatePanel.showEnter();
    }
}
