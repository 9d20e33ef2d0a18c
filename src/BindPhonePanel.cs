/*
 * Window that checks a phone number, verification code and new password, then asks the account
 * manager either to send a code or to bind the phone. Button clicks drive the flow. getVerifyCode
 * requests a code after the phone checks pass. bindPhone runs every check and shows a confirmation
 * dialog whose OK handler, confirm, submits the bind. Server replies arrive through the
 * recvUpdateAccountInfo event in RecvUpdate, which either starts a countdown held in the shared
 * DataBindPhone module or closes the panel, and Update polls that module each frame to lock the
 * code button.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using System.Text.RegularExpressions;
using System.Text;
using System;

/// <summary>
/// 绑定手机界面
/// </summary>
public class BindPhonePanel : WindowBase
{
    //验证码等待时间(秒)
    private const double WAITTIME = 180d;
    //手机号
    private InputField _phone;
    //验证码
    private InputField _verifyCode;
    //新密码
    private InputField _newPassword;
    //确认新密码
    private InputField _confirmPassword;
    //获取验证码按钮
    private QWButton _btnVerifyCode;
    //获取验证码
    private QWText _verifyCodeTxt;
    #region 生命周期
    /// <summary>
    /// Finds the four input fields and wires the three buttons by child name; the code button's
    /// label is looked up under the button itself, so setBtnVerifyCode and OnEnable depend on it
    /// being found here.
    /// </summary>
    protected override void onAwake()
    {
        _phone = UITools.findChild<InputField>(_window.transform, "Phone", false);
        _verifyCode = UITools.findChild<InputField>(_window.transform, "Verification", false);
        _newPassword = UITools.findChild<InputField>(_window.transform, "Password", false);
        _confirmPassword = UITools.findChild<InputField>(_window.transform, "PasswordConfirm", false);

        _btnVerifyCode = QWButton.initButton(_window.transform, "btnVerification", getVerifyCode);
        QWButton.initButton(_window.transform, "btnConfirm", bindPhone);
        QWButton.initButton(_window.transform, "btnCancel", release);
        _verifyCodeTxt = UITools.findChild<QWText>(_btnVerifyCode.transform, "QWText", false);

        // Subscribes to account-update replies so the panel can react both to the code request and
        // to the bind request.
        register(Event_Commen.recvUpdateAccountInfo, RecvUpdate);
    }

    private void RecvUpdate(int id, object param)
    {
        // The payload is treated as the operation that was answered; a code-request reply only
        // starts the countdown and leaves the panel open.
        UserInfoUpdateOperateCodeType operateType = (UserInfoUpdateOperateCodeType)param;
        if (SystemObjectEx.IsNullOrDestroyed(operateType))
        {
            return;
        }
        if (operateType == UserInfoUpdateOperateCodeType.GetMsisdVerifyCode)
        {
            DataModule<DataBindPhone>.instance.setCountDown(true);
            return;
        }
        // Any other operation, such as the bind sent by confirm, sends a red-dot event for the
        // FreeCoin group and closes this panel.
        RedDotManager.instance.SendEvent(5, false, 0, RedDotGroup.FreeCoin);
        Release();
    }

    private void Update()
    {
        TimeSpan span;

        // Countdown state lives in DataBindPhone rather than in the panel; with no countdown
        // running, the button is left as it is.
        if (!DataModule<DataBindPhone>.instance.isStartCount())
        {
            return;
        }
        // Time elapsed since the module's recorded start; while it is under WAITTIME the button
        // stays locked and its label is refreshed every frame.
        span = DateTime.Now - DataModule<DataBindPhone>.instance.getLastTime();
        if (span.TotalSeconds < WAITTIME)
        {
            setBtnVerifyCode(false);
            return;
        }

        // Once 180 seconds have passed, the button is restored and the countdown is switched off
        // so later frames return early.
        setBtnVerifyCode(true);
        DataModule<DataBindPhone>.instance.setCountDown(false);
    }

    private void OnEnable()
    {
        // Resets the label each time the panel is enabled; if a countdown is still running, the
        // next Update overwrites it with the remaining seconds.
        _verifyCodeTxt.text = LanguageManager.getValue(171020180);
    }

    #endregion
    /// <summary>
    /// 设置获取验证码按钮状态
    /// </summary>
    /// <param name="isEnd"></param>
    private void setBtnVerifyCode(bool isEnd)
    {
        if (isEnd)
        {
            _btnVerifyCode.interactable = true;
            _verifyCodeTxt.text = LanguageManager.getValue(171020180);
            _btnVerifyCode.gameObject.GetComponent<Image>().color = Color.white;
        }
        else
        {
            _btnVerifyCode.interactable = false;
            // Remaining seconds are truncated by the int cast, e.g. 45.7 s elapsed gives 180 −
            // 45.7 = 134.3, shown as "134s".
            _verifyCodeTxt.text = string.Format("{0}s", (int)(WAITTIME - (DateTime.Now - DataModule<DataBindPhone>.instance.getLastTime()).TotalSeconds));
            _btnVerifyCode.gameObject.GetComponent<Image>().color = Color.grey;
        }
    }

    /// <summary>
    /// 获取验证码
    /// </summary>
    private void getVerifyCode()
    {
        // Only the phone is checked here, and the request carries an empty extra argument; the
        // countdown starts only when the reply reaches RecvUpdate.
        if (valicatePhone())
        {
            AccountManger.instance.UpdateUserInfo(
                _phone.text,
                UserInfoUpdateOperateCodeType.GetMsisdVerifyCode,
                string.Empty);
        }
    }


    /// <summary>
    /// 绑定手机
    /// </summary>
    private void bindPhone()
    {
        // Validation runs first so the confirmation dialog appears only for complete input;
        // nothing is sent unless the user presses OK, which calls confirm.
        if (!valicatedParam())
        {
            return;
        }
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm), confirm);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
        MessageNotify.instance.showNotify(130064);
    }

    /// <summary>
    /// 确认绑定
    /// </summary>
    private void confirm()
    {
        // Code and password travel in one argument joined by a pipe, e.g. code 123456 and password
        // abcdefgh become "123456|abcdefgh".
        StringBuilder strB = new StringBuilder();
        
        strB.Append(_verifyCode.text);
        strB.Append("|");
        strB.Append(_newPassword.text);

        AccountManger.instance.UpdateUserInfo(
            _phone.text,
            UserInfoUpdateOperateCodeType.BindPhone,
            strB.ToString());
    }

    //返回账号界面
    private void release()
    {
        // Opens the account window before releasing this one, so cancelling returns to the account
        // screen.
        WindowManager.CreateWindow<AccountPanel>();
        Release();
    }

    /// <summary>
    /// 验证输入参数
    /// </summary>
    /// <returns></returns>
    private bool valicatedParam()
    {
        // Checks stop at the first failure, in the order phone, code, password, so the user sees
        // one message at a time.
        if (!valicatePhone())
            return false;
        if (!valicateVerifyCode())
            return false;
        if (!valicatePassword())
            return false;

        return true;
    }

    /// <summary>
    /// 验证手机号
    /// </summary>
    /// <returns></returns>
    private bool valicatePhone()
    {
        //手机号
        if (string.IsNullOrEmpty(_phone.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130008), LanguageManager.getValue(150041));
            return false;
        }
        // Each failing check shows a single-button message and returns false; the callers then do
        // nothing more.
        if (!GlobalTool.IsPhoneNum(_phone.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130011), LanguageManager.getValue(150041));
            return false;
        }

        // Also refuses input containing characters in the U+4E00 to U+9FA5 ideograph range, even
        // when the phone-number check has passed.
        Regex re = new Regex("[\u4e00-\u9fa5]+");
        if (re.IsMatch(_phone.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130011), LanguageManager.getValue(150041));
            return false;
        }
        return true;
    }

    /// <summary>
    /// 验证密码
    /// </summary>
    /// <returns></returns>
    private bool valicatePassword()
    {
        //新密码
        if (string.IsNullOrEmpty(_newPassword.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130016), LanguageManager.getValue(150041));
            return false;
        }
        //格式
        Regex re = new Regex("[\u4e00-\u9fa5]+");
        // Ideographs in the password are refused before the length test runs.
        if (re.IsMatch(_newPassword.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130019), LanguageManager.getValue(150041));
            return false;
        }
        // Allowed length is 8 to 16 characters inclusive; 7 or 17 characters fail.
        if (_newPassword.text.Length > 16 || _newPassword.text.Length < 8)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130020), LanguageManager.getValue(150041));
            return false;
        }

        //确认新密码
        if (string.IsNullOrEmpty(_confirmPassword.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130017), LanguageManager.getValue(150041));
            return false;
        }
        // The comparison is exact and case-sensitive; the empty check just above gives a separate
        // message for a blank confirmation.
        if (!_newPassword.text.Equals(_confirmPassword.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130018), LanguageManager.getValue(150041));
            return false;
        }
        return true;
    }

    /// <summary>
    /// 验证验证码
    /// </summary>
    /// <returns></returns>
    private bool valicateVerifyCode()
    {
        // Only presence is checked; the code's length and format are not tested here.
        if (string.IsNullOrEmpty(_verifyCode.text))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130015), LanguageManager.getValue(150041));
            return false;
        }
        return true;
    }

}
