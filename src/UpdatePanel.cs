/*
 * Holds the update screen's status text, version label, agreement toggle and enter button. The
 * controller calls init while waiting for update data and showEnter once it is ready. Pressing
 * enter runs three checks in order: agreement accepted, service switch off, network reachable.
 * Only when all three pass does it ask MainController to load the next scene.
 */
using UnityEngine;
using System;
using DG.Tweening;
using ValbeRo;
using UnityEngine.Assertions;
using UnityEngine.UI;
using Beebyte.Obfuscator;
using System.Runtime.CompilerServices;
public class UpdatePanel : QWMonoBehaviour
{
    private Text _statusText;
    private QWText _versionText;
    private Toggle _toggAgree;
    private QWButton _btnEnter;
    private QWButton _btnAgreement;
        
    [MethodImpl(MethodImplOptions.NoInlining)] public UpdatePanel()
    {
    }

    private void Awake() 
    {
        _statusText = UITools.findChild<Text>(transform, "Status");
        _versionText = UITools.findChild<QWText>(transform, "Version");
        _toggAgree = UITools.findChild<Toggle>(transform, "license/btnShow");
        _btnEnter = UITools.findChild<QWButton>(transform, "EnterGame");
        _btnAgreement = UITools.findChild<QWButton>(transform, "license/btnShow/Text");
        _statusText.text = string.Empty;
        _btnEnter.onClickFunc = onEnter;
        _btnAgreement.onClickFunc = OnBtnAgreementClick;
        // The version code is shown modulo 10000; for example, 1230045 is displayed as 45.
        _versionText.text = string.Format(LanguageManager.getValue(150125), Singleton<ClientInfo>.instance.verName, Singleton<ClientInfo>.instance.verCode % 10000);
    }

    public void setText(string text) 
    {
        _statusText.text = text;
    }

    public void init() 
    {
        setText(LanguageManager.getValue(171030006));
        _btnEnter.gameObject.SetActive(false);
    }

    [SkipRename]
    public void showEnter() 
    {
        // Any pending Invoke calls on this component are cancelled before the status is cleared
        // and the enter button appears.
        if (IsInvoking())
        {
            CancelInvoke();
        }

        setText(string.Empty);
        _btnEnter.gameObject.SetActive(true);
    }

    public void Show(bool flag)
    {
        _gameObject.SetActive(flag);
    }
    
    private void onEnter()
    {
        if (_toggAgree.isOn == false)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150001), null);
            return;
        }

        // With the SERVICE_OFF_NOTICE switch on, entry is blocked: the update server connection is
        // dropped, a message is shown and the update manager connects again.
        if (QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.SERVICE_OFF_NOTICE, false))
        {
            MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect(SEVER_TYPE.UPDATE_SERVER);
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130493), null);
            MonoManagerBase<UpdateManager, IUpdateManager>.instance.connect();
            return;
        }

        // With no network, the player gets a confirm-only dialog and stays on this screen.
        if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171030030), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(171031002), string.Empty, false, true);
            return;
        }

        // Reached only after all three checks pass.
        SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.goNextScene();
    }


    void OnBtnAgreementClick()
    {
        WindowManager.GlobalCreateWindow<AgreementWindow>(false, true, true);
    }
}
