/*
 * Runs the login screen, which has two sub-panels: SelectLogin, shown first, offers guest, account
 * and SDK login, and AccountLogin takes an account and a password. Awake finds every child control
 * by its path and sets each QWButton's onClickFunc, so the hierarchy must keep those names. Guest
 * and account logins each build a LoginAccount, show a status line through setText and pass the
 * account to LoginManager.login. Register and password reset open their own windows.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using DG.Tweening;

public class LoginPanel_Yuenan : QWMonoBehaviour
{
    GameObject _goAccountLogin;
    GameObject _goSelectLogin;
    Text _textInfo;

    InputField _account;
    InputField _passwd;
    QWButton _btnRegister;
    QWButton _btnGetPasswd;

    QWButton _btnMobileLogin;
    QWButton _btnReturn;
    QWButton _btnGuest;
    QWButton _btnAccount;
    QWButton _btnSDK;

    void Awake()
    {
        _goAccountLogin = _transform.Find("AccountLogin").gameObject;
        _goSelectLogin = _transform.Find("SelectLogin").gameObject;

        _textInfo = UITools.findChild<Text>(base.transform, "LoginInfo/LoginText");
        _textInfo.text = string.Empty;

        _account = UITools.findChild<InputField>(_transform, "AccountLogin/InputAccount");
        _passwd = UITools.findChild<InputField>(_transform, "AccountLogin/InputPasswd");
        _btnRegister = UITools.findChild<QWButton>(_transform, "AccountLogin/btnRegister");
        _btnGetPasswd = UITools.findChild<QWButton>(_transform, "AccountLogin/btnGetpasswd");

        _btnRegister.onClickFunc = OnBtnRegisterClick;
        _btnGetPasswd.onClickFunc = onGetPasswd;

        _btnMobileLogin = UITools.findChild<QWButton>(_transform, "AccountLogin/btnLogin");
        _btnMobileLogin.onClickFunc = onAccountLogin;

        _btnReturn = UITools.findChild<QWButton>(_transform, "AccountLogin/btnReturn");
        _btnReturn.onClickFunc = OnBtnReturnClick;

        _btnGuest = UITools.findChild<QWButton>(_transform, "SelectLogin/BtnGuest");
        _btnGuest.onClickFunc = onGuestLogin;

        _btnAccount = UITools.findChild<QWButton>(_transform, "SelectLogin/BtnAccount");
        _btnAccount.onClickFunc = OnBtnAccountClick;

        _btnSDK = UITools.findChild<QWButton>(_transform, "SelectLogin/BtnSDK");
        _btnSDK.onClickFunc = OnBtnSDKClick;
    }

    void Start()
    {
        _goAccountLogin.SetActive(false);
        _goSelectLogin.SetActive(true);

        // The inputs are pre-filled only when the last attempted account exists, is not destroyed
        // and is a mobile account. Any other case leaves them empty.
        ValbeRo.ILoginAccount account = LoginManager.instance.lastTryLoginAccount;
        if (!SystemObjectEx.IsNullOrDestroyed(account) && ACCOUNT_TYPE.MOBILE == account.accountType) {
            _account.text = account.account;
            _passwd.text = account.passwd;			
		}
    }

    /// <summary>
    /// 登陆账号
    /// </summary>
    void onAccountLogin()
    {
        LoginAccount account;
        // Invalid input stops here after a notification, so no status text is set and no login
        // request is made.
        if (!valicateParm())
            return;

        setText(ValbeRo.LanguageManager.getValue(130265));

        account = new LoginAccount();
        account.accountType = ACCOUNT_TYPE.MOBILE;
        account.account = _account.text;
        account.passwd = _passwd.text;
        // chgUser is true when an account has already logged in successfully, which marks this
        // request as a change of user.
        account.chgUser = !SystemObjectEx.IsNullOrDestroyed(LoginManager.instance.curSuccLoginAccount);

        LoginManager.instance.login(account);
    }

    /// <summary>
    /// Returns true only if the account is non-empty and the password has at least two characters.
    /// The account is checked first, so at most one message is shown; for example, a one-character
    /// password with an account filled in shows the second message and returns false.
    /// </summary>
    bool valicateParm()
    {
        if (string.IsNullOrEmpty(_account.text))
            notifyMessage(ValbeRo.LanguageManager.getValue(130060));
        else if (_passwd.text.Length < 2)
            notifyMessage(ValbeRo.LanguageManager.getValue(130061));
        else
            return true;

        return false;
    }
    /// <summary>
    /// Shows msg in a notify box with a single Confirm button, labelled from the OK language key.
    /// </summary>
    void notifyMessage(string msg)
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, ValbeRo.LanguageManager.getValue(LanguageKeyDefine.OK), null);
        MessageNotify.instance.showNotify(msg, string.Empty, false, true);
    }

    /// <summary>
    /// Switches back to the select view without clearing the typed account or password.
    /// </summary>
    void OnBtnReturnClick()
    {
        _goAccountLogin.SetActive(false);
        _goSelectLogin.SetActive(true);
    }

    void OnBtnRegisterClick()
    {
        WindowManager.CreateWindow<RegisterAccountWindow>(false, true, true, null);
    }

    void onGetPasswd()
    {
        WindowManager.CreateWindow<PwdResetWindow>(false, true, true, null);
    }

    void onGuestLogin()
    {
        LoginAccount account = new LoginAccount();
        // Guest login skips valicateParm and the input fields, and initGuest alone sets up the
        // account.
        account.initGuest();
        setText(ValbeRo.LanguageManager.getValue(130265));
        LoginManager.instance.login(account);
    }

    void OnBtnAccountClick()
    {
        _goAccountLogin.SetActive(true);
        _goSelectLogin.SetActive(false);
    }

    void OnBtnSDKClick()
    {
        // Starts an SDK login with the provider string facebook and does not update the status
        // text.
        SdkManager.instance.Login("facebook");
    }

    public void setText(string msg)
    {
        _textInfo.text = msg;
    }
}
