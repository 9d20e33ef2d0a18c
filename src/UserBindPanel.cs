/*
 * Shows the signed-in user's profile (head image, verified badge, phone binding, nickname,
 * experience bar, signature, ID) and opens sub-windows to edit each item. Awake finds the child
 * objects by path and registers for account-info and signature events. Start asks for the
 * signature and then fills the view, so the lookups must already be done. showUserInfo reads
 * DataUser and the account and login managers again on each account-info event. Switching accounts
 * goes through a confirm dialog before LoginManager.ChangeUser is called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class UserBindPanel : QWMonoBehaviour
{
    //BindPanel
    private Image _headImage;            // 头像
    private GameObject _headImageVerify; // 是否认证头像
    private QWButton _btnPhone;          // 手机绑定按钮
    private QWText _phoneTxt;            // 手机绑定显示
    private GameObject _phoneFrameGob;              // 绑定框隐藏
    private GameObject _arrowGob;        // 绑定框内的箭头
    private QWButton _btnName;          // 命名按钮
    private QWText _nickName;            // 昵称显示
    private Slider _levelSlider;         // 经验条
    private QWText _levelTxt;            // 经验数值
    private QWButton _chgUser;          // 切换账号按钮
    private QWButton _chgPasswd;        // 修改密码按钮
    private QWText _autographTxt;        // 个性签名
    private QWText _idTxt;               // ID

    private Transform _bindPanel;        // 绑定面板

    void Awake()
    {
        _chgUser = QWButton.initButton(_transform, "btnLoginOut", OnLogoutUser);
        _bindPanel = _transform.Find("BindPanel");

        // The last argument is true only while the account is unverified; setUserheadImage makes
        // the same call, so the flag is applied again on every refresh.
        QWButton.initButton(_transform, "btnChgIcon", ChangeHeadImage, !ManagerBase<AccountManger, IAccountManger>.instance.isVerify);

        _headImage = UITools.findChild<Image>(_transform, "Head/CustomHead/CustomHead");
        _headImageVerify = _transform.FindChild("Head/CustomHead/IsVerify").gameObject;
        _btnPhone = QWButton.initButton(_bindPanel, "Phone", ShowBindPhone);
        _phoneTxt = UITools.findChild<QWText>(_btnPhone.transform, "content");
        _phoneFrameGob = _btnPhone.transform.FindChild("Frame").gameObject;
        _arrowGob = _bindPanel.FindChild("Arrow").gameObject;
        _chgPasswd = QWButton.initButton(_bindPanel, "Password", ShowModifyPsw);
        QWButton.initButton(_transform, "Name", ShowModifyName);
        _nickName = UITools.findChild<QWText>(_transform, "Name/content");
        _levelSlider = UITools.findChild<Slider>(_transform, "Level");
        _levelTxt = UITools.findChild<QWText>(_levelSlider.transform, "content");

        GameObject levelGob = _transform.Find("Level").gameObject;

        // The level bar's visibility follows the USER_LEVEL switch, queried with false as the
        // second argument.
        levelGob.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.USER_LEVEL, false));

        QWButton.initButton(_transform, "Autograph", ShowModifyAutograph);
        _autographTxt = UITools.findChild<QWText>(_transform, "Autograph/ExplainText");
        _idTxt = UITools.findChild<QWText>(_transform, "ID/content");

        // Account updates rebuild the whole view, while signature replies only set the signature
        // text.
        register(Event_Commen.recvUpdateAccountInfo, onAccountInfoChanged);
        register(Event_Commen.recvAutographInfo, RecvAutograph);
    }

    void Start()
    {
        // The reply comes back through the recvAutographInfo event, and showUserInfo never sets
        // the signature, so that text stays unchanged until RecvAutograph runs.
        ManagerBase<AccountManger, IAccountManger>.instance.ReqAutographInfo();
        showUserInfo();

        // SetPhoneButton, called from showUserInfo, sets this same visibility again on every
        // refresh.
        _chgUser.gameObject.SetActive(ManagerBase<LoginManager, ILoginManager>.instance.canChangUser());

        EventSystem.sendEvent(Event_Hall.recvFingerHide);
    }

	void onAccountInfoChanged( int nEvent, object param )
	{
        showUserInfo();
    }

    private void RecvAutograph(int id, object parm)
    {
        string name = QWData.DataModule<QWData.DataUser>.instance.autograph;

        // A null or empty signature is replaced by a localized placeholder text.
        if (StringTools.IsNullOrEmpty(name))
        {
            name = LanguageManager.getValue(122055);
        }

        _autographTxt.text = name;
    }

    // 处理用户信息
    void showUserInfo(){

		setUserheadImage();
        SetPhoneButton();
        UpdateNickName();
        UpdateLevelSlider();
		_idTxt.text = "ID:" + DataModule<DataUser>.instance.uin;
    }

    // 设置用户头像
    private void setUserheadImage()
    {
        string path = DataModule<DataUser>.instance.pic;

        // Sets the change-icon button again so that its flag matches the current verify state.
        QWButton.initButton(_transform, "btnChgIcon", ChangeHeadImage, !ManagerBase<AccountManger, IAccountManger>.instance.isVerify);

        _headImageVerify.SetActive(ManagerBase<AccountManger, IAccountManger>.instance.isVerify);

        // "http" also matches "https"; URLs and file paths load through SetCdnImage, and any other
        // value is taken as a sprite name in the AccountInfo atlas.
        if (path.Contains("http"))
        {
            ImageEx.SetCdnImage(_headImage, path);
        }
        else if(path.Contains("file://"))
        {
            ImageEx.SetCdnImage(_headImage, path);
        }
        else
        {
            ImageEx.setPic(_headImage, "Atlas/AccountInfo/AccountInfo", path);
        }
    }

    private void ShowBindPhone()
    {
        WindowManager.AddSubWindow<BindPhonePanel>(false);
    }

    // 修改用户头像
    void ChangeHeadImage(){
    
        // The HEAD_CUSTOM switch decides whether the user can pick a custom head image or only a
        // system one.
        if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.HEAD_CUSTOM, false))
        {
            WindowManager.AddSubWindow<HeadSelectPanel>();
        }
        else
        {
            WindowManager.AddSubWindow<SystemHeadSelectPanel>();
        }
    }
    
    // 修改登录密码
	void ShowModifyPsw(){

        // Changing the password needs a bound mobile number; without one, only a localized notice
        // is shown.
        if (!StringTools.IsNullOrEmpty(DataModule<DataUser>.instance.mobile))
        {
            WindowManager.AddSubWindow<PwdModifyPanel>(false);
        } 
        else 
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130071));
        } 
	}

    // 修改用户昵称
    private void ShowModifyName()
    {
        WindowManager.AddSubWindow<NameModifyPanel>();
    }

    //修改个性签名
    private void ShowModifyAutograph()
    {
        WindowManager.AddSubWindow<AutographPanel>(false);
    }

	// 切换账号
    void OnLogoutUser()
	{
		// Both buttons are set up before showNotify is called; only OK gets a callback, so Cancel
		// just closes the dialog.
		MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
		MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm), OnConfirmLogout);
		MessageNotify.instance.showNotify(LanguageManager.getValue(171026002), LanguageManager.getValue(171026003), false);
	}


	void UpdateNickName()
	{
		_nickName.text = QWData.DataModule<QWData.DataUser>.instance.nick;
	}

    void UpdateLevelSlider()
	{
		// Example: exp 30 and totalExp 120 give a slider value of 0.25 and the label "30 / 120".
		_levelSlider.value = (float)QWData.DataModule<QWData.DataUser>.instance.exp / (float)QWData.DataModule<QWData.DataUser>.instance.totalExp;

		// When totalExp is zero, a localized text replaces the "exp / total" label.
		if( 0 == QWData.DataModule<QWData.DataUser>.instance.totalExp )
		{
			_levelTxt.text = LanguageManager.getValue(10000049);
		}
		else
		{
			_levelTxt.text = string.Format("{0} / {1}", QWData.DataModule<QWData.DataUser>.instance.exp, QWData.DataModule<QWData.DataUser>.instance.totalExp);
		}
	}

    private void UpdateAutograph()
    {
        _autographTxt.text = QWData.DataModule<QWData.DataUser>.instance.mobile;
    }

    private void OnConfirmLogout()
	{
		ManagerBase<LoginManager, ILoginManager>.instance.ChangeUser();
	}

    private void SetPhoneButton()
    {
        // bindStatu controls the arrow, the frame, and, for accounts that are not yet bound,
        // whether the phone button is shown and can be pressed.
        bool bindStatu = ManagerBase<AccountManger, IAccountManger>.instance.CanBindMobile();

        _chgUser.gameObject.SetActive(ManagerBase<LoginManager, ILoginManager>.instance.canChangUser());
        _chgPasswd.gameObject.SetActive(ManagerBase<AccountManger, IAccountManger>.instance.CanChgPasswd());
        // The bind panel is shown under the same rule as the switch-account button.
        _bindPanel.gameObject.SetActive(ManagerBase<LoginManager, ILoginManager>.instance.canChangUser());

        _arrowGob.SetActive(bindStatu);

        // A bound account keeps the phone button visible but disabled; otherwise the button is
        // shown and enabled only when binding is allowed.
        if (ManagerBase<AccountManger, IAccountManger>.instance.AlreadyBind())
        {
            _btnPhone.interactable = false;
        }
        else 
        {
            _btnPhone.interactable = bindStatu;
            _btnPhone.gameObject.SetActive(bindStatu);
        }

        _phoneFrameGob.SetActive(bindStatu);

        // When binding is allowed, the label shows the bind reward in short format through a
        // localized template; otherwise it shows the stored mobile number.
        if (bindStatu)
        {
            _phoneTxt.text = string.Format(LanguageManager.getValue(130069),
                GlobalTool.formateMoney(ManagerBase<AccountManger, IAccountManger>.instance.BindAward, GlobalTool.FormateMoneyType.TypeChinessForShort));
        }
        else
        {
            _phoneTxt.text = QWData.DataModule<QWData.DataUser>.instance.mobile;
        }
    }
}
