/*
 * Drives a shop window with up to four tabs (coin, diamonds, IPay, item), each backed by a content
 * panel that carries a MallListPanel component. onAwake finds the toggles, hides them all,
 * attaches the panel components and registers for account and IPay limit events. onShow then
 * refreshes the balances, requests the IPay limit and picks a tab. Tab visibility comes from
 * DataSwitch flags, and the IPay tab also needs the server's limit flag, so SwitchSelectedType
 * runs once on show and again when the limit reply arrives. Subclasses override the virtual steps
 * to use their own panel components and fields.
 */
using System;

using ValbeRo;
using QWData;
using UnityEngine;
using UnityEngine.UI;

public class MallWindow : WindowBase
{
    private Text    _txtMyCoin;
    private Text    _txtMyDiamonds;
    private QWButton _btnGiftPacks;
    private QWButton _btnVipPrivileges;
    private GameObject  _goMyDiamonds;

    /// <summary>
    /// The tab the window opens on, passed in as the show data. Only Coin, Diamonds, IPay and Item
    /// have toggles and panels here; Mole and EPay fall to the default branch of
    /// SwitchSelectedType.
    /// </summary>
    public enum SelectedMallType
    {
        Coin,           //(默认标签) 金币
        Diamonds,       //钻石
        IPay,           //人民币
        Item,           //道具
        Mole,           //游戏币
        EPay,           //s1支付
    }

    protected Toggle        _toggCoin;
    protected Toggle        _toggDiamonds;
    protected Toggle        _toggIPay;
    protected Toggle        _toggItem;
    protected GameObject    _goCoinListPanel;
    protected GameObject    _goDiamondsListPanel;
    protected GameObject    _goIPayListPanel;
    protected GameObject    _goItemListPanel;
    /// <summary>
    /// This is the requested tab and it is kept across shows, so a show without data reopens the
    /// last requested tab.
    /// </summary>
    protected SelectedMallType _defaultSelectedType = SelectedMallType.Coin;
    /// <summary>
    /// Set only from the IPay limit reply, so it stays false until the first reply arrives and
    /// keeps the IPay tab hidden on the first tab selection.
    /// </summary>
    protected bool          _bIPayLimit = false;
    protected bool          _bEnableGold = false;
    protected bool          _bEnableDiamond = false;
    protected bool          _bEnableIPay = false;
    protected bool          _bEnableItem = false;
    
    protected override void onAwake()
    {
        _txtMyCoin  = UITools.findChild<Text>(_window, "Bottom/MyCoin/Text");
        _goMyDiamonds = _window.Find("Bottom/MyDiamonds").gameObject;
        _txtMyDiamonds  = UITools.findChild<Text>(_window, "Bottom/MyDiamonds/Text");

        _toggCoin       = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggCoin",false);
        _toggIPay       = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggIPay", false);
        _toggDiamonds   = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggDiamonds", false);
        _toggItem   = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggItem", false);

        // 游戏币禁用
        _toggCoin.gameObject.SetActive(false);

        // 钻石禁用
        _toggDiamonds.gameObject.SetActive(false);

        // 人民币禁用
        _toggIPay.gameObject.SetActive(false);

        // 道具禁用
        _toggItem.gameObject.SetActive(false);

        // These panels must be found before InitSubViewScript runs, because that method reads all
        // four fields.
        _goCoinListPanel = _window.Find("Content/CoinListPanel").gameObject;
        _goDiamondsListPanel = _window.Find("Content/DiamondsListPanel").gameObject;
        _goIPayListPanel = _window.Find("Content/IPayListPanel").gameObject;
        _goItemListPanel = _window.Find("Content/ItemListPanel").gameObject;

        // This is a virtual call, so a subclass override runs here, before the buttons and events
        // below are set up; it can rely only on fields assigned above.
        InitSubViewScript();

        _btnGiftPacks = QWButton.initButton(_window, "BtnGiftPacks", OnBtnGiftPacksClick);
        // The gift and VIP buttons read their switches once, at awake, unlike the tab toggles,
        // which are re-read on every selection.
        _btnGiftPacks.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.DAILY_PACKAGE));
        _btnVipPrivileges = QWButton.initButton(_window, "Bottom/BtnVipPrivileges", OnBtnVipPrivilegesClick);
        _btnVipPrivileges.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIP_BUTTON));

        _bEnableDiamond = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_DIAMOND_TOGGLE);

        // Each account update refreshes the balance text, and each IPay limit reply re-runs tab
        // selection.
        register((System.Enum) Event_Commen.recvUpdateAccountInfo,onCoinChanged);
        register((System.Enum) Event_UI.recvIPayLimitResponse, IPayLimitResponse);
    }

    /// <summary>
    /// Re-reads every shop switch on each call and shows only the enabled toggles. The same flags
    /// drive the fallback chains in SwitchSelectedType, so a tab is turned on there only when its
    /// toggle is visible, except in the default branch.
    /// </summary>
    protected virtual void SetToggleVisible()
    {
        _bEnableDiamond = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_DIAMOND_TOGGLE);
        _toggDiamonds.gameObject.SetActive(_bEnableDiamond);
        _goMyDiamonds.SetActive(_bEnableDiamond);

        // IPay needs both its switch and a limit value of 1 from the server.
        _bEnableIPay = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_IPAY_TOGGLE) && _bIPayLimit;
        _bEnableItem = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_ITEM_TOGGLE);
        _toggIPay.gameObject.SetActive(_bEnableIPay);
        _toggItem.gameObject.SetActive(_bEnableItem);

        _bEnableGold = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_GOLD_TOGGLE);
        _toggCoin.gameObject.SetActive(_bEnableGold);
    }

    //根据美术规范, 不同子窗口需要各自的材質球, 所以单个窗口的改动禁止影响其余窗口
    protected virtual void InitSubViewScript()
    {
        // A panel component is added only where none is present, and CurSelectedMallType is set
        // only on newly added ones. Components already on a panel keep whatever type they carry.
        MallListPanel mallCoinPanel = _goCoinListPanel.GetComponent<MallListPanel>();
        MallListPanel mallDiamondsPanel = _goDiamondsListPanel.GetComponent<MallListPanel>();
        MallListPanel mallIPayPanel = _goIPayListPanel.GetComponent<MallListPanel>();
        MallListPanel mallItemPanel = _goItemListPanel.GetComponent<MallListPanel>();

        if (mallCoinPanel == null)
        {
            mallCoinPanel = _goCoinListPanel.AddComponent<MallListPanel>();
            mallCoinPanel.CurSelectedMallType = SelectedMallType.Coin;
        }

        if (mallDiamondsPanel == null)
        {
            mallDiamondsPanel = _goDiamondsListPanel.AddComponent<MallListPanel>();
            mallDiamondsPanel.CurSelectedMallType = SelectedMallType.Diamonds;
        }

        if (mallIPayPanel == null)
        {
            mallIPayPanel = _goIPayListPanel.AddComponent<MallListPanel>();
            mallIPayPanel.CurSelectedMallType = SelectedMallType.IPay;
        }

        if (mallItemPanel == null)
        {
            mallItemPanel = _goItemListPanel.AddComponent<MallListPanel>();
            mallItemPanel.CurSelectedMallType = SelectedMallType.Item;
        }

    }

    protected override void onShow()
    {
        base.onShow();
        onMoneyUpdate();

        // A non-null data is unboxed to the tab type; a boxed value of an unrelated type makes
        // this cast throw.
        if (data != null)
            _defaultSelectedType = (SelectedMallType)data;
        ValbeRo.Singleton<LogManager, ILogManager>.instance.openMall();
        // The reply arrives later through IPayLimitResponse, which re-runs selection. The call
        // below therefore uses the previous reply's limit, or false on the first show.
        MallManager.instance.ReqIPayLimit();
        SwitchSelectedType();
    }

    //金币数值的更新
    protected virtual void onMoneyUpdate()
    {
        // Coin comes from MallManager's synced value and diamonds from DataUser; both are
        // shortened by formateMoney.
        _txtMyCoin.text = GlobalTool.formateMoney(MallManager.instance.getSyncCoin(), GlobalTool.FormateMoneyType.TypeChinessForShort);
        _txtMyDiamonds.text = GlobalTool.formateMoney(DataModule<DataUser>.instance.diamond, GlobalTool.FormateMoneyType.TypeChinessForShort);
    }

    private void onCoinChanged(int nEvent, System.Object param)
    {
        onMoneyUpdate();
    }

    private void IPayLimitResponse(int nEvent, System.Object param)
    {
        // param must be a boxed uint, or this cast throws. Only 1 enables IPay: 0 or 2 leaves it
        // off, and reselecting then moves a requested IPay tab to its fallback.
        uint limitValue = (uint)param;
        _bIPayLimit = (limitValue == 1);
        SwitchSelectedType();
    }

    /// <summary>
    /// For each requested type, tabs are checked in a fixed order and the first enabled one is
    /// turned on. If none is enabled, no toggle changes.
    /// </summary>
    protected virtual void SwitchSelectedType()
    {
        SetToggleVisible();
        switch (_defaultSelectedType)
        {
            case SelectedMallType.Diamonds:
                if (_bEnableDiamond)　//钻石选项开关
                    _toggDiamonds.isOn = true;
                else if (_bEnableIPay)
                    _toggIPay.isOn = true;
                else if (_bEnableGold)
                    _toggCoin.isOn = true;     
                else if (_bEnableItem)
                    _toggItem.isOn = true;
                break;
            // Coin requests try IPay first. For example, with the IPay switch on and a limit of 1,
            // a Coin request opens IPay; with a limit of 0 and the gold switch on, it opens Coin.
            case SelectedMallType.Coin:
            case SelectedMallType.IPay:
                if (_bEnableIPay)//人民币选项开关
                    _toggIPay.isOn = true;
                else if (_bEnableGold) //金币选项开关
                    _toggCoin.isOn = true; 
                else if (_bEnableDiamond)
                    _toggDiamonds.isOn = true;
                else if (_bEnableItem)
                    _toggItem.isOn = true;
                break;
            case SelectedMallType.Item:
                // Turned on only when its switch is on, else falls back to the first enabled tab.
                if (_bEnableItem)
                    _toggItem.isOn = true;
                else if (_bEnableIPay)
                    _toggIPay.isOn = true;
                else if (_bEnableGold)
                    _toggCoin.isOn = true;
                else if (_bEnableDiamond)
                    _toggDiamonds.isOn = true;
                break;
            // Mole and EPay land here and turn on the coin toggle without checking its switch.
            default:
                _toggCoin.isOn = true;
                break;
        }
    }

    private void OnBtnGiftPacksClick()
    {
        WindowManager.CreateWindow<DailyPackageWindow>();
    }

    private void OnBtnVipPrivilegesClick()
    {
        WindowManager.CreateWindow<VipPrivilegesWindow>(true);
    }
}
