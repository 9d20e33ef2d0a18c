/*
 * Drives a password-reset form. It finds the phone, code and two password inputs and two buttons
 * by child name, checks the inputs in a fixed order and passes them to PwdResetManager. Asking for
 * a code sets a countdown flag on DataModule<DataBindPhone>.instance. Update then reads that flag
 * and getLastTime to grey out the code button and show the seconds left until 180 have passed.
 * Each failed check shows one MessageNotify dialog and stops the chain. The window releases itself
 * only when the OnResetPwdSuccess UI event arrives.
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

public class PwdResetWindow : WindowBase
{
    private InputField _phone;
    private InputField _verifyCode;
    private InputField _newPassword;
    private InputField _confirmPassword;

    private QWButton _btnVerifyCode;
    /// <summary>
    /// Label inside the code button; the countdown rewrites it and the normal caption restores it.
    /// </summary>
    private QWText _verifyCodeTxt;
        
    protected override void onAwake()
    {
        _phone = UITools.findChild<InputField>(_window.transform, "Phone", false);
        _verifyCode = UITools.findChild<InputField>(_window.transform, "Verification", false);
        _newPassword = UITools.findChild<InputField>(_window.transform, "Password", false);
        _confirmPassword = UITools.findChild<InputField>(_window.transform, "PasswordConfirm", false);
        _btnVerifyCode = QWButton.initButton(_window.transform, "btnVerification", getVerifyCode, true);
        QWButton.initButton(_window.transform, "btnReset", resetPwd, true);
        // Must run after _btnVerifyCode is assigned, because the label is searched for under that
        // button's transform.
        _verifyCodeTxt = UITools.findChild<QWText>(_btnVerifyCode.transform, "QWText", false);

        // Closing is driven by this event. Pressing the reset button only sends the request and
        // never releases the window itself.
        register(Event_UI.OnResetPwdSuccess, OnResetPwdSuccess);
    }

    /// <summary>
    /// While the countdown flag is set, each call measures the time since getLastTime. At 180
    /// seconds or more it restores the button and clears the flag, so later calls do nothing until
    /// getVerifyCode sets the flag again. Example: last time 10:00:00 and now 10:02:30 gives 150
    /// seconds, so the button stays locked.
    /// </summary>
    private void Update()
    {
        if (DataModule<DataBindPhone>.instance.isStartCount())
        {
            var _timeSpan = DateTime.Now - DataModule<DataBindPhone>.instance.getLastTime();
            if (_timeSpan.TotalSeconds >= 180)
            {
                setBtnVerifyCode(true);
                DataModule<DataBindPhone>.instance.setCountDown(false);
            }
            else
            {
                setBtnVerifyCode(false);
            }
        }
    }

    /// <summary>
    /// A true value re-enables the button with its localized caption and a white tint. A false
    /// value locks it, tints it grey and shows the seconds remaining.
    /// </summary>
    private void setBtnVerifyCode(bool isEnd)
    {
        if (isEnd)
        {
            _btnVerifyCode.interactable = true;
            _verifyCodeTxt.text = LanguageManager.getValue(122068);
            _btnVerifyCode.gameObject.GetComponent<Image>().color = Color.white;
        }
        else
        {
            _btnVerifyCode.interactable = false;
            // The int cast truncates the remainder. With 45.7 seconds elapsed, 180 - 45.7 = 134.3
            // and the label shows "134s". Just before the 180-second mark it shows "0s".
            _verifyCodeTxt.text = string.Format("{0}s", (int)(180 - (DateTime.Now - DataModule<DataBindPhone>.instance.getLastTime()).TotalSeconds));
            _btnVerifyCode.gameObject.GetComponent<Image>().color = Color.grey;
        }
    }

    /// <summary>
    /// The countdown starts as soon as the phone passes, before ReqResetPwdVerifyCode is sent. In
    /// this window, only Update's 180-second check clears the flag again.
    /// </summary>
    private void getVerifyCode()
    {
        if (!valicatePhone())
        {
            return;
        }

        DataModule<DataBindPhone>.instance.setCountDown(true);
        ManagerBase<PwdResetManager, IPwdResetManager>.instance.ReqResetPwdVerifyCode(_phone.text);
    }

    private void resetPwd()
    {
        bool validate = valicatedParam();
        if (validate)
        {
            ManagerBase<PwdResetManager, IPwdResetManager>.instance.ReqResetPwd(_phone.text, _newPassword.text, _verifyCode.text);
        }
    }
    
    /// <summary>
    /// The checks run phone, then code, then passwords. The first failure shows its dialog and
    /// returns, so each press shows at most one message.
    /// </summary>
    private bool valicatedParam()
    {
        if (!valicatePhone()) return false;
        if (!valicateVerifyCode()) return false;
        if (!valicatePassword()) return false;

        return true;
    }

    /// <summary>
    /// Empty input and input rejected by GlobalTool.IsPhoneNum show different messages. Both
    /// dialogs share the same confirm caption and title.
    /// </summary>
    private bool valicatePhone()
    {
        if (string.IsNullOrEmpty(_phone.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130008), LanguageManager.getValue(150041), false, true);
            return false;
        }
        if (!GlobalTool.IsPhoneNum(_phone.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130011), LanguageManager.getValue(150041), false, true);
            return false;
        }

        return true;
    }

    /// <summary>
    /// The checks run in this order: the password is not empty, contains no CJK ideographs (U+4E00
    /// to U+9FA5), and is 8 to 16 characters long inclusive; then the confirmation is not empty and
    /// equals the password. Example: 7 or 17 characters fail with the same message, while 8 and 16
    /// pass.
    /// </summary>
    private bool valicatePassword()
    {
        if (!string.IsNullOrEmpty(_newPassword.text))
        {
            // The regex is built again on every call. IsMatch succeeds if even one such character
            // appears anywhere in the text.
            Regex reg = new Regex(@"[\u4e00-\u9fa5]+");
            if (reg.IsMatch(_newPassword.text))
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150236), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(130019), LanguageManager.getValue(150041), false, true);

                return false;
            }
            if (_newPassword.text.Length > 16)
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

        // The confirmation is examined only after the new password has passed every check. Equals
        // compares ordinally and is case-sensitive.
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
    /// Only emptiness is checked; no format or length rule is applied to the code here.
    /// </summary>
    private bool valicateVerifyCode()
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
    /// The id and go arguments are ignored; any raising of the event releases the window.
    /// </summary>
    private void OnResetPwdSuccess(int id, object go)
    {
        this.Release();
    }
}
