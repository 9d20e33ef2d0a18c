/*
 * Login screen variant whose main button starts an SDK login instead of reading the input fields.
 * Its guest button is shown only when the client info's loginType is 3, and it sends a guest
 * account to the login manager. Start still fills the account and password fields from the last
 * mobile login attempt.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;

public class LoginPanel_SdkAndGuest : QWMonoBehaviour
{
    InputField _account;
    InputField _passwd;
    QWButton _btnSdkLogin;
    QWButton _btnGuestLogin;
    Text _textInfo = null;
    void Awake()
    {
        _account = UITools.findChild<InputField>(_transform, "LoginPanel/InputAccount");
        _passwd = UITools.findChild<InputField>(_transform, "LoginPanel/InputPasswd");
        _btnSdkLogin = UITools.findChild<QWButton>(_transform, "LoginPanel/btnLogin");
        _btnSdkLogin.onClickFunc = onSdkLogin;
        _btnGuestLogin = UITools.findChild<QWButton>(_transform, "LoginPanel/btnGuest");
        _btnGuestLogin.onClickFunc = onGuestLogin;

        _textInfo = UITools.findChild<Text>(transform, "LoginInfo/LoginText");
        _textInfo.text = string.Empty;

        // Any loginType other than 3 hides the guest button, so the SDK button is then the only
        // way to start a login here.
        _btnGuestLogin.gameObject.SetActive( Singleton<ClientInfo>.instance.loginType == 3);

    }

    void Start()
    {
        ILoginAccount lastTrySuccAccount = LoginManager.instance.lastTryLoginAccount;
        if (!lastTrySuccAccount.IsNullOrDestroyed())
        {
            if (lastTrySuccAccount.accountType == ACCOUNT_TYPE.MOBILE)
            {
                _account.text = lastTrySuccAccount.account;
                _passwd.text = lastTrySuccAccount.passwd;
            }
        }
    }

    void onSdkLogin()
    {
        // The typed account and password are not passed on; the SDK receives an empty string.
        SdkManager.instance.Login(string.Empty);
    }


    void onGuestLogin()
    {
        setText(LanguageManager.getValue(130265));
        LoginAccount account = new LoginAccount();
        account.initGuest();
        LoginManager.instance.login(account);
    }

    public void setText(string msg)
    {
        _textInfo.text = msg;
    }
}
