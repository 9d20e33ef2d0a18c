/*
 * Collects a name and an ID string, checks them, and on success stores a persistent flag and
 * closes the window. Whenever the window is destroyed it sends realNameSucc, which
 * UpdateController waits on to continue toward the game. Whether the close button is visible is
 * decided by a server switch each time the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
public class RealNameNotifyPanel : WindowBase
{
    private QWButton _btnConfirm;
    private InputField _nameInput;
    private InputField _idInput;

    [MethodImpl(MethodImplOptions.NoInlining)] public RealNameNotifyPanel()
    {
    }

    protected override void onAwake()
    {
        _nameInput = this._window.Find("Name").GetComponent<InputField>();
        _idInput = this._window.Find("ID").GetComponent<InputField>();
        _btnConfirm = this._window.Find("BtnComfirm").GetComponent<QWButton>();
        _btnConfirm.onClickFunc = OnBtnConfirmClicked;
    }

    protected override void onShow()
    {
        base.onShow();
        // The close button shows only when the REAL_NAME_CLOSE_BUTTON switch is on; without it, a
        // valid confirm is the only way out.
        _btnClose.gameObject.SetActive(QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME_CLOSE_BUTTON, false));
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The event is sent on any destroy, not only after a valid confirm, so closing through the
        // close button also lets the controller proceed.
        if (ValbeRo.Singleton<ValbeRo.EventSystem>.isCreatedInstance())
        {
            ValbeRo.EventSystem.sendEvent(Event_Update.realNameSucc, null);
        }
    }

    private void OnBtnConfirmClicked()
    {
        string name = _nameInput.text;
        string idStr = _idInput.text;

        // The name must be at least two characters and pass validateChineseAction; a one-character
        // name fails here before the ID is checked.
        if (string.IsNullOrEmpty(name) || name.Length < 2 || !GlobalTool.validateChineseAction(name))
        {
            MessageNotify.instance.showMessageNotify(ValbeRo.LanguageManager.getValue(150031), null);
            return;
        }

        if (string.IsNullOrEmpty(idStr))
        {
            MessageNotify.instance.showMessageNotify(ValbeRo.LanguageManager.getValue(150261), null);
            return;
        }

        if (!GlobalTool.ValidateId(idStr))
        {
            MessageNotify.instance.showMessageNotify(ValbeRo.LanguageManager.getValue(150029), null);
            return;
        }

        // Saving 1 here is what UpdateController.showRealNamePanel checks to skip this panel on
        // later launches.
        SettingTool.save("RealName_Notify", 1);
        clickClose();
    }
}
