/*
 * Drives the hall's top bar: name, level, VIP level, coin, diamond and lottery counts, portrait, a
 * finger hint, a month-card badge and an anti-addiction button. Awake caches children by path,
 * blanks the texts and hides parts whose feature switch is off. Start fills everything from the
 * user data module through UpdateUserInfo and then listens for finger, coin, account and head
 * events, and each handler refreshes only its own parts. Buttons open the account, shop, VIP or
 * exchange windows. The anti-addiction notice appears on click and a named coroutine hides it two
 * seconds later.
 */
using Beebyte.Obfuscator;
using DG.Tweening;
using QWData;
using ValbeRo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 大厅顶部Panel
/// </summary>
public class HallTopPanel : QWMonoBehaviour
{
    Text _userName;         //玩家名字
    Text _userLevel;        //玩家等级
    GameObject _goUserLevel;//玩家等级对象
    Text _userVipLevel;     //玩家vip等级
    Text _coinCount;        //玩家金币
    Text _diamodCount;      //玩家钻石
    Text _lotteyCount;      //玩家奖券

    Image _portraitBg;          //头像
    GameObject _portraitBgVerify;    //头像验证标志

    GameObject _goDiamond;      //钻石显示对象
    GameObject _golottey;       //奖券显示对象

    GameObject _finger;         //手指指示器

    QWButton _btnAntiAddiction;                     //防沉迷按钮
    GameObject _goAntiAddictionNotice;              //防沉迷提示           
    Text _antiAddictionNotice;                      //防沉迷内容

    QWButton _btnGoldAdd;                            //增加金币
    QWButton _btnVip;                               //查看VIP

    GameObject _goMonthCard;                        //月卡对象

    Slider _levelSlider;                          //玩家等级滑动条
    /// <summary>
    /// When true, the level text is built by formatting language entry 171030041 with the level.
    /// When false, the bare level number is shown.
    /// </summary>
    public bool IsLevelText = false;       //是否显示Lv 文字     将等级字断替换成Lv10

    void Awake()
    {
        _portraitBg = UITools.findChild<Image>(_transform, "UserInfo/PortraitBG/Head/CustomHead", false);
        _portraitBgVerify = _transform.FindChild("UserInfo/PortraitBG/Head/IsVerify").gameObject;
        _userName = UITools.findChild<Text>(_transform, "UserInfo/UserName", false);
        _userLevel = UITools.findChild<Text>(_transform, "UserInfo/UserLevel/UserLevel", false);
        // _levelSlider and _goUserLevel both refer to UserInfo/UserLevel, and the number itself is
        // the Text child of that object.
        _levelSlider = UITools.findChild<Slider>(_transform, "UserInfo/UserLevel", false);
        _goUserLevel = _transform.Find("UserInfo/UserLevel").gameObject;
        _userVipLevel = UITools.findChild<Text>(_transform, "UserInfo/Vip/VipLevel", false);
        _coinCount = UITools.findChild<Text>(_transform, "TopList/GoldCoin/Coin", false);
        _diamodCount = UITools.findChild<Text>(_transform, "TopList/Diamond/Diamond", false);
        _lotteyCount = UITools.findChild<Text>(_transform, "TopList/Lottery/Lottery", false);

        _goDiamond = _transform.Find("TopList/Diamond").gameObject;
        _golottey = _transform.Find("TopList/Lottery").gameObject;

        // The texts are blanked so nothing from the prefab shows between Awake and the first
        // UpdateUserInfo in Start.
        _userName.text = string.Empty;
        _userLevel.text = string.Empty;
        _userVipLevel.text = string.Empty;
        _coinCount.text = string.Empty;
        _diamodCount.text = string.Empty;
        _lotteyCount.text = string.Empty;

        // The month-card badge starts hidden, and only OnRecvMonthCardNotify can show it.
        _goMonthCard = base.transform.Find("UserInfo/Month").gameObject;
        if (!SystemObjectEx.IsNullOrDestroyed(_goMonthCard))
            _goMonthCard.SetActive(false);

        _finger = _transform.Find("UserInfo/Arrow").gameObject;

        QWButton.initButton(_transform, "UserInfo/PortraitBG", OnAccountClick, true);
        QWButton.initButton(_transform, "TopList/Diamond/btnAdd", OnAddDiamodClick, true);
        // The lottery add button passes the TOPPANEL_TICKET_Add switch as the last initButton
        // argument, where the portrait and diamond buttons pass true.
        QWButton.initButton(_transform, "TopList/Lottery/btnAdd", OnAddLotteryClick, DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_TICKET_Add));

        _btnGoldAdd = QWButton.initButton(_transform, "TopList/GoldCoin/btnAdd", OnAddCoinClick);
        _btnVip = QWButton.initButton(_transform, "UserInfo/Vip", OnBtnVipClicked);

        // This button's click handler is assigned directly instead of through initButton. Its
        // notice child starts hidden until a click shows it.
        _btnAntiAddiction = transform.Find("AntiAddiction").GetComponent<QWButton>();
        _btnAntiAddiction.onClickFunc = OnAntiAddictionBtnClicked;
        _goAntiAddictionNotice = transform.Find("AntiAddiction/Notice").gameObject;
        _goAntiAddictionNotice.SetActive(false);
        _antiAddictionNotice = _goAntiAddictionNotice.transform.Find("Text").GetComponent<Text>();

        // Each switch hides or shows a whole part of the bar. UpdateUserInfo still writes the
        // texts of hidden parts.
        _goDiamond.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_DIAMOND));
        _golottey.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_TICKET));
        _btnGoldAdd.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_BUTTON));
        _btnVip.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIP_BUTTON));
        _goUserLevel.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.USER_LEVEL));

        // These two are registered in Awake, before the Start registrations, so month-card and
        // anti-addiction events sent between Awake and Start still reach the panel.
        register(Event_UI.OnRecvMonthCardInfo, OnRecvMonthCardNotify);
        register(Event_UI.OnRecvAntiAddictionStatusChange, OnRecvAntiAddictionStatusChange);
    }

    void Start()
    {
        // The bar is filled once before the change events are registered, so it shows current data
        // right away.
        UpdateUserInfo();
        register(Event_Hall.recvFingerHide, onFingerHide);
        register(Event_Commen.recvCoinChange, onCoinChanged);
        register(Event_Commen.recvUpdateAccountInfo, onAccountInfoChanged);
        register(Event_Hall.recUserHead, onHeadChanged);
    }


    void UpdateUserInfo()
    {
        _userName.text = DataModule<DataUser>.instance.nick;
        _userLevel.text = this.IsLevelText == true ? string.Format(LanguageManager.getValue(171030041),DataModule<DataUser>.instance.level) : DataModule<DataUser>.instance.level.ToString();
        _userVipLevel.text = QWData.DataModule<QWData.DataUser>.instance.vipLevel.ToString();
        // Coin, diamond and lottery all use the short TypeChinessForShort format, here and in
        // onCoinChanged.
        _coinCount.text = GlobalTool.formateMoney(QWData.DataModule<QWData.DataUser>.instance.coin, GlobalTool.FormateMoneyType.TypeChinessForShort);
        _diamodCount.text = GlobalTool.formateMoney(QWData.DataModule<QWData.DataUser>.instance.diamond, GlobalTool.FormateMoneyType.TypeChinessForShort);
        _lotteyCount.text = GlobalTool.formateMoney(QWData.DataModule<QWData.DataUser>.instance.lottery, GlobalTool.FormateMoneyType.TypeChinessForShort);
        setHeadImage();
        // The finger shows only when the account manager's isShowFinger flag is set and
        // CanBindMobile returns true.
        _finger.SetActive(ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.isShowFinger && ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.CanBindMobile());
        if (!SystemObjectEx.IsNullOrDestroyed(_levelSlider))
        {
            // The slider shows exp/totalExp as a float fraction, so 300 of 1200 gives 0.25.
            // Because this is float division, a totalExp of 0 gives infinity or NaN instead of
            // throwing.
            _levelSlider.value = (float)QWData.DataModule<QWData.DataUser>.instance.exp / (float)QWData.DataModule<QWData.DataUser>.instance.totalExp;
        }

        ((MonoBehaviour)_btnAntiAddiction).gameObject.SetActive(MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.InAntiStatus);
    }

    void OnAccountClick()
    {
        //进入查看个人资料       
        WindowManager.CreateWindow<AccountPanel>(false, true, true);
    }

    void onFingerHide(int id, object param)
    {
        // Clearing the manager's flag, and not only the object, stops later UpdateUserInfo calls
        // from showing the finger again.
        ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.isShowFinger = false;
        _finger.SetActive(false);
    }

    void onCoinChanged(int nEvent, object param)
    {
        // Only coin and diamond refresh on this event. The lottery text changes only through a
        // full UpdateUserInfo.
        _coinCount.text = GlobalTool.formateMoney(QWData.DataModule<QWData.DataUser>.instance.coin, GlobalTool.FormateMoneyType.TypeChinessForShort);
        _diamodCount.text = GlobalTool.formateMoney(QWData.DataModule<QWData.DataUser>.instance.diamond, GlobalTool.FormateMoneyType.TypeChinessForShort);
    }

    void onHeadChanged(int nEvent, object param)
    {
        setHeadImage();
    }

    void setHeadImage()
    {
        string picPath = QWData.DataModule<QWData.DataUser>.instance.pic;

        if (QWData.DataModule<QWData.DataUser>.instance.pic.Contains("http"))
        {
            ImageEx.SetCdnImage(_portraitBg, picPath, true, true);
        }
        else
        {
            if (picPath.Contains("file://"))
            {
                ImageEx.SetCdnImage(_portraitBg, picPath, true, true);
            }
            else
                ImageEx.setPic(_portraitBg, "Atlas/AccountInfo/AccountInfo", picPath);
        }
        // The verify mark follows the account manager's isVerify each time the head image is set.
        _portraitBgVerify.SetActive(ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.isVerify);
    }

    void onAccountInfoChanged(int nEvent, object param)
    {
        UpdateUserInfo();
    }

    private void OnBtnVipClicked()
    {
        WindowManager.CreateWindow<VipPrivilegesWindow>(false, true, true);
    }

    private void OnAddCoinClick()
    {
        // With DIAMOND_TO_GOLD on, the coin button opens the diamond-to-gold window. Otherwise it
        // opens the mall with argument 2, where the diamond button passes 1.
        if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.DIAMOND_TO_GOLD))
        {
            WindowManager.CreateWindow<DiamondToGoldWindow>();
            return;
        }
        WindowManager.CreateWindow<MallWindow>(false, true, true, 2);
    }

    private void OnAddDiamodClick()
    {
        WindowManager.CreateWindow<MallWindow>(false, true, true, 1);
    }

    private void OnAddLotteryClick()
    {
        //奖券兑换购买奖券
        WindowManager.CreateWindow<MysteryShopWindow>(SwitchDefine.EXCHANGE_BUTTON,false,true,true);
    }

    void OnRecvAntiAddictionStatusChange(int id, object go)
    {
        ((MonoBehaviour)_btnAntiAddiction).gameObject.SetActive(MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.InAntiStatus);
    }
    void OnAntiAddictionBtnClicked()
    {
        // Stopping the pending hide first means repeated clicks keep the notice visible for a full
        // two seconds after the last click. Stopping by name works only because the coroutine is
        // started with the string overload.
        StopCoroutine("closeAntiAddictionNotice");
        // Any status other than HalfProfit or NullProfit leaves the notice with whatever text it
        // last had.
        if (MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.AntiAddictionStatus == AntiAddictionStatusType.HalfProfit)
        {
            _antiAddictionNotice.text = LanguageManager.getValue(17101804);
        }
        else if (MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.AntiAddictionStatus == AntiAddictionStatusType.NullProfit)
        {
            _antiAddictionNotice.text = LanguageManager.getValue(17101805);
        }
        _goAntiAddictionNotice.SetActive(true);
        StartCoroutine("closeAntiAddictionNotice");
    }

    /// <summary>
    /// StartCoroutine and StopCoroutine refer to this method by its string name, so renaming it
    /// breaks both calls.
    /// </summary>
    [SkipRename]
    IEnumerator closeAntiAddictionNotice()
    {
        yield return new WaitForSeconds(2);
        _goAntiAddictionNotice.SetActive(false);
    }

    /// <summary>
    /// 响应月卡信息通知
    /// </summary>
    /// <param name="id"></param>
    /// <param name="param"></param>
    private void OnRecvMonthCardNotify(int id, object param)
    {
        // The badge shows only when the player has a month card and the MONTH_CARD switch is on.
        if (!SystemObjectEx.IsNullOrDestroyed(_goMonthCard))
            _goMonthCard.gameObject.SetActive(DataModule<DataMonthCard>.instance.MonthCard.HasMonthCard && DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.MONTH_CARD));
    }
}
