/*
 * Drives an account-registration form built like the password-reset window. It has the same phone,
 * code and password inputs, the same 180-second code-button countdown and the same chain of checks
 * that shows one dialog per failure. Requests for a code and for registration both go through
 * PwdResetManager. The countdown flag and timestamp are read from
 * DataModule<DataBindPhone>.instance rather than kept on the window. The window releases itself
 * when Event_UI.OnRegisterAccountSuccess is raised.
 */
using DG.Tweening;

using LitJson;

using QWData;

using ValbeRo;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class RegisterAccountWindow : WindowBase
{
    private InputField _phone;
    private InputField _verifyCode;
    private InputField _newPassword;
    private InputField _confirmPassword;

    private QWButton _btnVerifyCode;
    private QWText _verifyCodeTxt;

    protected override void onAwake()
    {
        _phone = UITools.findChild<InputField>(_window.transform, "Phone", false);
        _verifyCode = UITools.findChild<InputField>(_window.transform, "Verification", false);
        _newPassword = UITools.findChild<InputField>(_window.transform, "Password", false);
        _confirmPassword = UITools.findChild<InputField>(_window.transform, "PasswordConfirm", false);
        // Child names must match the prefab exactly; here the buttons are looked up as
        // "BtnVerification" and "BtnRegister".
        _btnVerifyCode = QWButton.initButton(_window.transform, "BtnVerification", OnBtnVerifyCodeClick, true);
        QWButton.initButton(_window.transform, "BtnRegister", OnBtnRegisterClick, true);
        // Must follow the button assignment, because the label is found under _btnVerifyCode's
        // transform.
        _verifyCodeTxt = UITools.findChild<QWText>(_btnVerifyCode.transform, "QWText", false);

        // Registration closes the window only through this event, not when the register button is
        // pressed.
        register(Event_UI.OnRegisterAccountSuccess, OnRegisterAccountSuccess);
    }

    /// <summary>
    /// Polls the shared countdown. At 180 or more elapsed seconds it unlocks the button and clears
    /// the flag; below that it refreshes the locked label. Example: 170 seconds elapsed keeps the
    /// button grey showing "10s".
    /// </summary>
    void Update()
    {
        if(DataModule<DataBindPhone>.instance.isStartCount())
        {
            var _timeSpan = DateTime.Now - DataModule<DataBindPhone>.instance.getLastTime();
            if (_timeSpan.TotalSeconds >= 180)
            {
                SetBtnVerifyCode(true);
                DataModule<DataBindPhone>.instance.setCountDown(false);
            }
            else
            {
                SetBtnVerifyCode(false);
            }
        }
    }

    /// <summary>
    /// A true value restores the interactive white button and its localized caption. A false value
    /// greys it out and writes the remaining whole seconds.
    /// </summary>
    private void SetBtnVerifyCode(bool isEnd)
    {
        if(isEnd)
        {
            _btnVerifyCode.interactable = true;
            _verifyCodeTxt.text = LanguageManager.getValue(122068);
            _btnVerifyCode.gameObject.GetComponent<Image>().color = Color.white;
        }
        else
        {
            _btnVerifyCode.interactable = false;
            // The remaining time is 180 minus the elapsed seconds, truncated toward zero. For
            // example, 12.9 seconds elapsed shows "167s".
            _verifyCodeTxt.text = string.Format("{0}s", (int)(180 - (DateTime.Now - DataModule<DataBindPhone>.instance.getLastTime()).TotalSeconds));
            _btnVerifyCode.gameObject.GetComponent<Image>().color = Color.grey;
        }
    }

    /// <summary>
    /// The countdown flag is set before the request is sent, so the button locks once the phone is
    /// non-empty.
    /// </summary>
    private void OnBtnVerifyCodeClick()
    {
        if(!ValicatePhone())
        {
            return;
        }

        DataModule<DataBindPhone>.instance.setCountDown(true);
        // The phone is trimmed for the code request. ReqRegisterAccount later receives _phone.text
        // as typed.
        ManagerBase<PwdResetManager, IPwdResetManager>.instance.ReqRegisterAccountVerifyCode(_phone.text.Trim());
    }

    private void OnBtnRegisterClick()
    {
        bool validate = ValicatedParam();
        if (validate)
        {
            ManagerBase<PwdResetManager, IPwdResetManager>.instance.ReqRegisterAccount(_phone.text, _newPassword.text, _verifyCode.text);
        }
    }

    /// <summary>
    /// The order is phone, code, then passwords. The first failure shows its dialog and stops the
    /// chain.
    /// </summary>
    private bool ValicatedParam()
    {
        if (!ValicatePhone()) return false;
        if (!ValicateVerifyCode()) return false;
        if (!ValicatePassword()) return false;

        return true;
    }

    /// <summary>
    /// Only null or empty is rejected. Whitespace-only input passes, and no phone-format check is
    /// made here.
    /// </summary>
    private bool ValicatePhone()
    {
        if (string.IsNullOrEmpty(_phone.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130008), LanguageManager.getValue(150041), false, true);
            return false;
        }
        return true;
    }

    /// <summary>
    /// The password must be non-empty, contain no CJK ideographs and be 8 to 16 characters long.
    /// The confirmation must then be non-empty and identical. Example: "abc12345" passes the length
    /// check, while "abc1234" fails with the same message used for too long.
    /// </summary>
    private bool ValicatePassword()
    {
        if (!string.IsNullOrEmpty(_newPassword.text))
        {
            // One matching character anywhere in the password is enough to reject it.
            Regex reg = new Regex(@"[\u4e00-\u9fa5]+");
            if (reg.IsMatch(_newPassword.text))
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(130019), LanguageManager.getValue(150041), false, true);
                return false;
            }

            if(_newPassword.text.Length > 16)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(130020), LanguageManager.getValue(150041), false, true);
                return false;
            }

            if (_newPassword.text.Length < 8)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(130020), LanguageManager.getValue(150041), false, true);
                return false;
            }
        }
        else
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130016), LanguageManager.getValue(150041), false, true);
            return false;
        }

        // The confirmation is checked only after the password rules pass. A case difference counts
        // as a mismatch.
        if (!string.IsNullOrEmpty(_confirmPassword.text))
        {
            if (!_newPassword.text.Equals(_confirmPassword.text))
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(130018), LanguageManager.getValue(150041), false, true);
                return false;
            }
        }
        else
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130017), LanguageManager.getValue(150041), false, true);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Rejects only an empty code; any non-empty text passes.
    /// </summary>
    private bool ValicateVerifyCode()
    {
        if (string.IsNullOrEmpty(_verifyCode.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130015), LanguageManager.getValue(150041), false, true);
            return false;
        }

        return true;
    }

    /// <summary>
    /// The event arguments are unused; the window is released whenever the event fires.
    /// </summary>
    private void OnRegisterAccountSuccess(int id, object go)
    {
        this.Release();
    }
}
