/*
 * Drives one player seat's on-screen widgets in a room. init finds every anchor and widget under
 * seat-specific child paths, wires the button callbacks and subscribes to account, auto-fire and
 * auto-fire-availability events. initUser (or userJoin) then either shows the join panel for an
 * empty seat or fills in name, score, gun, level, diamonds and the timed gun button for a present
 * user, while clear resets the same widgets. isSelf, taken from the user, decides which self-only
 * controls appear and is pushed into the gun manager. init must run first, since most fields it
 * sets are used elsewhere without null checks.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using QWData;
using ValbeRo;

public class BaseSeatInfo:QWMonoBehaviour,ISeatInfo
{
    #region property

    /// <summary>
    /// 位置信息
    /// </summary>
    public  UserSeat seat { get; protected set; }
    public  uint uin { get; set; }
    /// <summary>
    /// The setter forwards the value to the gun manager so both agree on whether this seat is the
    /// local player's; the null check covers the gun manager not being found or init not having run
    /// yet.
    /// </summary>
    protected bool isSelf
    {
        get { return _isSelf; }
        set
        {
            _isSelf = value;
            if (null != _theGunMgr) _theGunMgr.isSelf = value;
        }
    }

	/// <summary>
	/// Assigned in onStart, either from the main game UI or from this seat's gun point.
	/// </summary>
	public Vector3 LotteryPoint { get; set;}

    public Vector3 coinPoint
    {
        get { return _coinCatchPoint.position; }
    }

    public Vector3 diamondPoint
    {
        get { return _coinCatchPoint.position; }
    }

    public Vector3 scorePoint
    {
        get { return _scoreCatchPoint.position; }
    }

    public Vector3 bombCoinPoint
    {
        get { return _bombCoinPoint.position; }
    }

    /// <summary>
    /// Setting this moves the gun anchor transform itself in the scene, not a cached copy.
    /// </summary>
    public Vector3 gunPoint
    {
        get { return _gunPoint.position; }
        set
        {
            _gunPoint.position = value;
        }
    }

    public Vector3 columnPoint
    {
        get { return _columnPoint.position; }
    }

    public Vector3 herePoint
    {
        get { return _herePoint.position; }
    }

    public Vector3 notifyPoint
    {
        get { return _notifyPoint.position; }
    }
    public ISeatGunMgr theGun
    {
        get { return _theGunMgr; }
    }

    #endregion

    #region 初始化
    /// <summary>
    /// The string GlobalTool.GetDescription returns for the seat is used as the child name under
    /// each root (SeatPoint, Gunbase, IconInfo, TextInfo, Gun), so one prefab layout serves every
    /// seat.
    /// </summary>
    public void init(UserSeat userSeat )
    {
        seat = userSeat;
        var seatKey = GlobalTool.GetDescription(seat);

        var seatPoint = _transform.FindChild(string.Format("SeatPoint/{0}",seatKey));
        _scoreCatchPoint = seatPoint.FindChild("ScoreCatchPoint");
        _coinCatchPoint = seatPoint.FindChild("CoinCatchPoint");
        _diamondCatchPoint = seatPoint.FindChild("DiamondCatchPoint");
        _bombCoinPoint = seatPoint.FindChild("BombCoinPoint");

        _gunPoint = seatPoint.FindChild("GunPoint");
        _columnPoint = seatPoint.FindChild("ColumnPoint");
        _herePoint = seatPoint.FindChild("HerePoint");
        _notifyPoint = seatPoint.FindChild("NotifyPoint");

        _seatBase = _transform.FindChild(string.Format("Gunbase/{0}", seatKey));
        var iconInfo = _transform.FindChild(string.Format("IconInfo/{0}", seatKey));
        _showJoinTrans = iconInfo.FindChild("showJoin");
        _btnJoin = UITools.findChild<QWButton>(_showJoinTrans, "BtnJoin", false);
		_showUserTransIcon = iconInfo.FindChild("showUser");

        _gunAdd = UITools.findChild<QWButton>(_showUserTransIcon, "GunInfo/gunAdd", false);
        _gunSub = UITools.findChild<QWButton>(_showUserTransIcon, "GunInfo/gunSub", false);
        _goGunButton = _showUserTransIcon.FindChild("GunInfo/GunButton").gameObject;
        _goGunButton.SetActive(true);

        _btnGunEquip = UITools.findChild<QWButton>(_showUserTransIcon, "GunInfo/GunButton/BtnGunEquip", false);
        _btnAutoFileOpen = UITools.findChild<QWButton>(_showUserTransIcon, "GunInfo/GunButton/AutoFire/BtnOpen", false);
        _btnAutoFileClose = UITools.findChild<QWButton>(_showUserTransIcon, "GunInfo/GunButton/AutoFire/BtnClose", false);

        _gunOther = _showUserTransIcon.FindChild("GunInfo/gunOther").gameObject;
        _gunSelf = _showUserTransIcon.FindChild("GunInfo/gunSelf").gameObject;

        _Lottery = _showUserTransIcon.FindChild("UserInfo/Lottery");
        _Diamond = _showUserTransIcon.FindChild("UserInfo/Diamonds");

        _goUserLevel = _showUserTransIcon.FindChild("GunInfo/gunLevel").gameObject;
        // The level object and its text both start hidden; showUserLevel only sets the text.
        _goUserLevel.SetActive(false);

        _seatText = _transform.FindChild(string.Format("TextInfo/{0}", seatKey));
        _scoreCount = UITools.findChild<Text>(_seatText, "User/ScoreCount", false);
        _gunLevel = UITools.findChild<Text>(_seatText, "GunLevel", false);
        _LotteryCount = UITools.findChild<Text>(_seatText, "User/LotteryCount", false);
        _DiamondCount = UITools.findChild<Text>(_seatText, "User/Diamonds", false);
        _userLevel = UITools.findChild<Text>(_seatText, "UserLevel", false);
        _userLevel.gameObject.SetActive(false);
        _userName = UITools.findChild<Text>(_seatText, "User/UserName", false);
        _time = UITools.findChild<Text>(_seatText, "User/Time", false);

        _seatGun = _transform.FindChild(string.Format("Gun/{0}",seatKey));
        _theGunMgr = UITools.findChild<SeatGunMgr>(_seatGun, "Guns", false);
        _btnJoin.onClickFunc = onBtnJoinClick;
        _gunAdd.onClickFunc = onBtnGunAddClick;
        _gunSub.onClickFunc = onBtnGunSubClick;

        if (null != _btnGunEquip)
        {
            _btnGunEquip.onClickFunc = OnBtnGunEquipClick;
            // The equip button is optional in the layout, and its visibility follows DataSwitch's
            // GUN_EQUIP flag.
            _btnGunEquip.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.GUN_EQUIP, false));
        }

        if (null != _btnAutoFileOpen)
        {
            // Starting state matches auto-fire being off: the open button is visible and the close
            // button hidden, until onAutoFire swaps them.
            _btnAutoFileOpen.gameObject.SetActive(true);
            _btnAutoFileOpen.onClickFunc = OnBtnAutoFileOpenClick;
        }
        if (null != _btnAutoFileClose)
        {
            _btnAutoFileClose.gameObject.SetActive(false);
            _btnAutoFileClose.onClickFunc = OnBtnAutoFileCloseClick;
        }

        register(Event_Commen.recvUpdateAccountInfo, UpdateUserDiamond);

        register(Event_GAME.autoFire, onAutoFire);
        register(Event_GAME.autoFireAvailable, onAutoFireAvailable);
    }

    #endregion

    #region function

    /// <summary>
    /// Clears the seat back to an empty state: owner id zero, not self, gun controls and all user
    /// texts hidden or blanked, and both the user and join panels hidden.
    /// </summary>
    public virtual void clear()
    {
        uin = 0;
        isSelf = false;
        _gunAdd.gameObject.SetActive(false);
        _gunSub.gameObject.SetActive(false);
        _goGunButton.SetActive(false);

        _gunLevel.text = string.Empty;
        _gunSelf.SetActive(false);
        _gunOther.SetActive(false);
        _userName.text = string.Empty;
        _scoreCount.text = string.Empty;
        _userLevel.text = string.Empty;

        _Lottery.gameObject.SetActive(false);
        _LotteryCount.gameObject.SetActive(false);
        _Diamond.gameObject.SetActive(false);
        _DiamondCount.gameObject.SetActive(false);
        _LotteryCount.text = string.Empty;
        _showUserTransIcon.gameObject.SetActive(false);
        _showJoinTrans.gameObject.SetActive(false);
        _time.gameObject.SetActive(false);

        if (null != _theGunMgr)
            _theGunMgr.clear();
    }

    /// <summary>
    ///初始化玩家UI 为空的置空玩家座位框
    /// </summary>
    public void initUser(IRoomUser user = null)
    {
        // A null user marks an empty seat, so the join panel is shown and nothing else runs.
        // Otherwise uin and isSelf are set before the show methods because showUserGun,
        // showUserDiamond and showUserButton all read isSelf.
        showUserCanJoin(user == null);

        if (user == null) return;
        
        uin = user.uin;
        isSelf = user.isSelf;

        showUserBaseInfo(user);
        showUserScore(user);
        showUserGun(user);
        showUserLevel(user);
        showUserLottery(user);
        showUserTime(user);
        showUserDiamond(user);
        // Opens the gun button for 10 seconds; ShowChangeGun uses 5.
        showUserButton(user, 10);
    }

    /// <summary>
    /// Counts the gun button down using elapsed wall-clock time since showUserButton started it.
    /// For example, a 10-second countdown checked 10.2 seconds later gives -0.2, so the button is
    /// hidden and the self user's showGunButton is cleared, which stops a later initUser from
    /// showing it again.
    /// </summary>
    protected override void onUpdate()
    {
        base.onUpdate();

        if (!_bIsCountDown) return;
        var _dateNow = DateTime.Now;
        var _timeSpan = _dateNow - _dateTime;

        var seconds = _timeSpan.TotalSeconds;
            var _countDownNow = _countDown - (float) seconds;
        if (_countDownNow <= 0)
        {
            var user = DataModule<DataGame>.instance.room.getSelf();
            if (null != user)
                user.showGunButton = false;
            _goGunButton.SetActive(false);
            _bIsCountDown = false;
        }
    }

    /// <summary>
    /// True only while a gun-button countdown is running; onUpdate returns early otherwise.
    /// </summary>
    private bool _bIsCountDown;
    /// <summary>
    /// Only the local player's seat can show the button, and only when the user's showGunButton is
    /// set. Each time it is shown the countdown restarts from the given seconds; a null or
    /// destroyed user leaves the button as it was.
    /// </summary>
    private void showUserButton(IRoomUser user,float time)
    {
        if (SystemObjectEx.IsNullOrDestroyed(user)) return;

        var flag = false;
        if (isSelf)
            flag = user.showGunButton;
        _goGunButton.SetActive(flag);

        if (flag)
        {
            _bIsCountDown = true;
            _countDown = time;
            _dateTime = DateTime.Now;
        }
    }
    private DateTime _dateTime;
    private float _countDown;
    /// <summary>
    /// 玩家加入时更新玩家信息
    /// </summary>
    public void userJoin(IRoomUser user = null)
    {
        // Unlike initUser, a null user is ignored here, so the seat is not switched to the join
        // panel.
        if (user == null) return;

        initUser(user);
    }

    public void showUserGun(IRoomUser user)
    {
        if (null == user) return;

        #region 加载枪支

        // A gun whose current type is Energy is kept rather than reloaded from the user's data.
        if (null != _theGunMgr && _theGunMgr.curSeatGunType != SeatGunType.Energy)
        {
            _theGunMgr.loadGun(user);
        }
        #endregion

        _gunAdd.gameObject.SetActive(isSelf);
        _gunSub.gameObject.SetActive(isSelf);

        #region 加载上一支枪和下一支枪
        // When the room has neither a previous nor a next gun for the user's current gun, there is
        // nothing to cycle to, so add and subtract are hidden even for the local player.
        var preGun = DataModule<DataGame>.instance.room.getSelfPreGun(user.curGun);
        var nextGun = DataModule<DataGame>.instance.room.getSelfNextGun(user.curGun);
        if (null == preGun && null == nextGun)
        {
            _gunAdd.gameObject.SetActive(false);
            _gunSub.gameObject.SetActive(false);
        }
        #endregion

        // With no current gun the previous level text is left in place.
        if (user.curGun != null)
        {
            _gunLevel.text = user.curGun.Gun_level.ToString();
        }

        _gunSelf.SetActive(isSelf);
        _gunOther.SetActive(!isSelf);
    }

    /// <summary>
    /// Diamonds are shown only on the local player's seat and only when the TOPPANEL_DIAMOND switch
    /// is on. The count comes from DataUser, not from the user passed in.
    /// </summary>
    public void showUserDiamond(IRoomUser user = null)
    {
        if (null == user) return;

        bool isshow = false;
        if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_DIAMOND, false))
            isshow = isSelf;
        _Diamond.gameObject.SetActive(isshow);
        _DiamondCount.gameObject.SetActive(isshow);
        if (isshow)
            _DiamondCount.text = DataModule<DataUser>.instance.diamond.ToString();
        else
            _DiamondCount.text = string.Empty;
    }

    /// <summary>
    /// Handler for the account-info event, repeating showUserDiamond's logic. Other seats return at
    /// once so their diamond widgets stay hidden.
    /// </summary>
    public void UpdateUserDiamond(int id, object param)
    {
        if (!isSelf) return;

        bool isshow = false;
        if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_DIAMOND, false))
            isshow = isSelf;
        _Diamond.gameObject.SetActive(isshow);
        _DiamondCount.gameObject.SetActive(isshow);
        if (isshow)
            _DiamondCount.text = DataModule<DataUser>.instance.diamond.ToString();
        else
            _DiamondCount.text = string.Empty;
    }

    /// <summary>
    /// Lottery widgets are always hidden and blanked here, whatever the user holds.
    /// </summary>
    public void showUserLottery(IRoomUser user = null)
    {
        if (user == null) return;

        _Lottery.gameObject.SetActive(false);
        _LotteryCount.gameObject.SetActive(false);
        _LotteryCount.text = string.Empty;
    }

    /// <summary>
    /// The base version only hides the timer; it is virtual so other seat types can show one.
    /// </summary>
    protected virtual void showUserTime(IRoomUser user = null)
    {
        _time.gameObject.SetActive(false);
    }

    public void showUserLevel(IRoomUser user = null)
    {
        if (null == user) return;
        // The localized template fetched by id receives the user level as its first format
        // argument.
        _userLevel.text = string.Format(LanguageManager.getValue(171030041), user.userLevel);
    }

    public virtual void showUserScore(IRoomUser user = null)
    {
        if (null == user) return;
        _scoreCount.text = user.curBalance.ToString();
    }

    /// <summary>
    /// flag true means an empty seat: the gun base, gun, user icon and text groups are hidden and
    /// only the join panel is shown; false reverses each of these.
    /// </summary>
    public virtual void showUserCanJoin(bool flag)
    {
        _seatBase.gameObject.SetActive(!flag);
        _seatGun.gameObject.SetActive(!flag);
        _showUserTransIcon.gameObject.SetActive(!flag);
        _seatText.gameObject.SetActive(!flag);
        _showJoinTrans.gameObject.SetActive(flag);
    }

    private void showUserBaseInfo(IRoomUser user)
    {
        _showUserTransIcon.gameObject.SetActive(true);
        _userName.text = user.name;
    }

    private void onBtnJoinClick()
    {
        // The seat enum value is cast to a byte to serve as the target position, the room id
        // serves as the rule, and rid is always 0.
        uint rid = 0;
        var rule = DataModule<DataGame>.instance.room.roomId;
        byte pos = (byte)seat;
        ChangeSeatMgr.changeSeat(rule, rid, pos);
    }

    /// <summary>
    /// Steps to the next gun and wraps to the minimum when there is no next one, so the top gun
    /// followed by add gives the lowest.
    /// </summary>
    protected virtual void onBtnGunAddClick()
    {
        if (!ChangeGunMgr.changeNextGun())
            ChangeGunMgr.changeMinGun();
    }

    /// <summary>
    /// The mirror of add: steps to the previous gun and wraps to the maximum from the lowest.
    /// </summary>
    protected virtual void onBtnGunSubClick()
    {
        if (!ChangeGunMgr.changePreGun())
            ChangeGunMgr.changeMaxGun();
    }

    protected override void onStart()
    {
        // The local player's seat sends lottery effects to the main UI's lottery point when the
        // controller and UI exist; any other seat uses its own gun point. isSelf is read at start
        // time, so it is false unless initUser has already run.
        if (!SystemObjectEx.IsNullOrDestroyed(ControllerBase<GameController>.instance)
            && !SystemObjectEx.IsNullOrDestroyed(ControllerBase<GameController>.instance.GameMainUI)
            && isSelf)
        {
            LotteryPoint = ControllerBase<GameController>.instance.GameMainUI.LotteryPoint;
        }
        else
        {
            LotteryPoint = gunPoint;
        }
    }

    private void OnBtnGunEquipClick()
    {
        WindowManager.CreateWindow<GunEquipWindow>(false, true, true, null);
    }

    private void OnBtnAutoFileOpenClick()
    {
        setAutoFire(true);
    }

    private void OnBtnAutoFileCloseClick()
    {
        setAutoFire(false);
    }

    /// <summary>
    /// Always reopens the button for the room's own user, with a 5-second countdown.
    /// </summary>
    public void ShowChangeGun()
    {
        showUserButton(DataModule<DataGame>.instance.room.getSelf(), 5);
    }

    private void onAutoFire(int id, object param)
    {
        // The event parameter is converted to a bool: true shows the close button and hides the
        // open one, false does the reverse.
        var flag = Convert.ToBoolean(param);
        if (null != _btnAutoFileOpen)
            _btnAutoFileOpen.gameObject.SetActive(!flag);
        if (null != _btnAutoFileClose)
            _btnAutoFileClose.gameObject.SetActive(flag);
    }

    private void onAutoFireAvailable(int id, object param)
    {
        // Availability only toggles whether both buttons can be clicked, not which one is visible.
        var flag = Convert.ToBoolean(param);
        if (null != _btnAutoFileOpen)
            _btnAutoFileOpen.interactable = (flag);
        if (null != _btnAutoFileClose)
            _btnAutoFileClose.interactable = (flag);
    }

    private void setAutoFire(bool flag)
    {
        // Only the input manager flag is written; the buttons swap when onAutoFire handles the
        // autoFire event.
        ControllerBase<GameController>.instance.inputMgr.autoFire = flag;
    }
    #endregion

    #region field

    protected Transform _showUserTransIcon;//显示底部图像
    protected Transform _showJoinTrans;//显示加入的面板

    protected Transform _seatBase;
    protected Transform _seatText;
    protected Transform _seatGun;

    protected QWButton _gunAdd;
    protected QWButton _gunSub;
    /// <summary>
    /// Private because the countdown in onUpdate and showUserButton are its only controllers apart
    /// from init and clear.
    /// </summary>
    private GameObject _goGunButton;

    protected QWButton _btnGunEquip;//炮塔按钮
    protected QWButton _btnAutoFileOpen;
    protected QWButton _btnAutoFileClose;

    protected GameObject _gunSelf;
    protected GameObject _gunOther;

    protected Text _userName;
    protected Text _scoreCount;
    protected Text _DiamondCount;
    protected Text _userLevel;
    protected GameObject _goUserLevel;
    protected Text _LotteryCount;
    protected Text _time;
    protected Text _gunLevel;

    protected Transform _Lottery;
    protected Transform _Diamond;
    protected bool _isSelf;
    #region 飞龙点
    protected ISeatGunMgr _theGunMgr;//管理枪支

    protected Transform _scoreCatchPoint;
    protected Transform _coinCatchPoint;
    protected Transform _diamondCatchPoint;
    protected Transform _bombCoinPoint;

    /// <summary>
    /// Public, unlike the other anchors, and it backs the settable gunPoint property.
    /// </summary>
    public Transform _gunPoint;//普通炮的位置

    protected Transform _columnPoint;

    protected Transform _herePoint;

    protected Transform _notifyPoint;
    #endregion

    protected QWButton _btnJoin;
    #endregion
}
