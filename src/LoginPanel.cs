/*
 * Account login screen with mobile, guest and password-reset buttons. Start pre-fills the fields
 * from the last attempted login when that attempt used a mobile account. Mobile login validates
 * the input, shows a localized waiting text and passes a mobile LoginAccount to the login manager.
 * Guest login skips validation and sends a guest account, and password reset opens a reset window.
 * setText lets other code replace the status line.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;
using DG.Tweening;

public class LoginPanel : QWMonoBehaviour
{
    InputField _account;
    InputField _passwd;
    QWButton _btnMobileLogin;
    QWButton _btnGuestLogin;
    QWButton _btnGetPasswd;
    Text _textInfo = null;

    void Awake()
    {
        _account = UITools.findChild<InputField>(_transform, "LoginPanel/InputAccount");
        _passwd = UITools.findChild<InputField>(_transform, "LoginPanel/InputPasswd");
        _btnMobileLogin = UITools.findChild<QWButton>(_transform, "LoginPanel/btnLogin");
        _btnMobileLogin.onClickFunc = onAccountLogin;
        _btnGuestLogin = UITools.findChild<QWButton>(_transform, "LoginPanel/btnGuest");
        _btnGuestLogin.onClickFunc = onGuestLogin;
        _btnGetPasswd = UITools.findChild<QWButton>(_transform, "LoginPanel/btnGetpasswd");
        _btnGetPasswd.onClickFunc = onGetPasswd;

        _textInfo = UITools.findChild<Text>(transform, "LoginInfo/LoginText");
        _textInfo.text = string.Empty;
    }

    void Start()
    {
        ILoginAccount lastTrySuccAccount = LoginManager.instance.lastTryLoginAccount;
        // Only a mobile account restores both the account and the password; any other account type
        // leaves the fields as they are.
        if (!lastTrySuccAccount.IsNullOrDestroyed())
        {
            if (lastTrySuccAccount.accountType == ACCOUNT_TYPE.MOBILE)
            {
                _account.text = lastTrySuccAccount.account;
                _passwd.text = lastTrySuccAccount.passwd;
            }
        }
    }

    void onAccountLogin()
    {
		// A failed check has already shown a confirm dialog, so this returns without changing the
		// status text or sending a login request.
		if (!valicateParm())
		{
			return;
		}
        setText(LanguageManager.getValue(130265));
        LoginAccount account = new LoginAccount();
        account.account = _account.text;
        account.passwd = _passwd.text;
        account.accountType = ACCOUNT_TYPE.MOBILE;
        // Flagged as a user change when the login manager already holds a current successful
        // account.
        account.chgUser = !ManagerBase<LoginManager, ILoginManager>.instance.curSuccLoginAccount.IsNullOrDestroyed();
		LoginManager.instance.login(account);
    }

	bool valicateParm()
	{
		if (StringTools.IsNullOrEmpty(_account.text))
		{	
			notifyMessage(LanguageManager.getValue(130060));
			return false;
		}

		// The account must be non-empty and the password at least two characters long: "a" is
		// rejected and "ab" passes.
		if (_passwd.text.Length < 2)
		{
			notifyMessage(LanguageManager.getValue(130061));
			return false;
		}

		return true;
	}

    void notifyMessage(string msg)
    {
		MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK),null);
        MessageNotify.instance.showNotify(msg);
    }

    void onGuestLogin()
    {
        setText(LanguageManager.getValue(130265));
        LoginAccount account = new LoginAccount();
        account.initGuest();
        LoginManager.instance.login(account);
    }

    void onGetPasswd()
    {
        WindowManager.CreateWindow<PwdResetWindow>();
    }

    public void setText(string msg)
    {
        _textInfo.text = msg;
    }
}
