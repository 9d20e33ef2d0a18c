/*
 * Shows one VIP package in a Unity panel: its base and extra gold, its purchase limit, a price
 * button and a browsable VIP level with previous and next arrows. Awake finds the child widgets
 * and wires the button handlers and the toggle-change event. InitPackageData must then supply a
 * package, because the arrows and the buy button read _data. The shown level starts at the user's
 * VIP level, or at 1 when that is 0, and the arrows move it. Buying asks for confirmation, then
 * sends a recharge request with a shop id that depends on the platform.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class VipPackageDetail : QWMonoBehaviour
{
    private QWText _txtVipLevel;
    private QWText _basicGold;
    private QWText _extraGold;
    private QWText _txtLimit;
    private QWButton _btnRecharge;
    private QWButton _btnBuyItem;
    private QWText _txtBtnBuyItem;

    private Image _imageBtnBuyItem;
    private QWButton _btnPre;
    private QWButton _btnNext;

    

    private QWData.VipPackageInfo _data;

    //用户当前的VIP等级
    private int _vipLevel;
    // 临时vip等级,点击前后箭头可以更改,默认为vip等级,最小为1
    private int _tempVipLevel;
    //购买须知
    private GameObject _buyNotice;
    //充值折扣
    private GameObject _buyTimes;

    void Awake()
    {
        // Switching package toggles swaps _data and resets the shown level, but the cached user
        // level and the visible button are not read again.
        register(Event_UI.OnVipPackageToggleChange, OnVipPackageToggleChange);

        _btnBuyItem = TransformEx.FindChild<QWButton>(transform, "BtnBuyItem");

        _btnPre = TransformEx.FindChild<QWButton>(transform, "BtnPre");
        _btnNext = TransformEx.FindChild<QWButton>(transform, "BtnNext");

        _txtVipLevel = TransformEx.FindChild<QWText>(transform,"VipLevel/VipLevel");

        _basicGold = TransformEx.FindChild<QWText>(transform, "PackageInfo/BasicGold");
        _extraGold = TransformEx.FindChild<QWText>(transform, "PackageInfo/ExtraGold");
        _txtLimit = TransformEx.FindChild<QWText>(transform, "Limit");
        _btnRecharge = TransformEx.FindChild<QWButton>(transform, "BtnRecharge");

        _txtBtnBuyItem = TransformEx.FindChild<QWText>(_btnBuyItem.transform, "QWText");
        _imageBtnBuyItem = _btnBuyItem.transform.GetComponent<Image>();
        // The label takes no raycasts, so clicks reach the button image, whose raycastTarget
        // SetBuyButtonClickable switches to block or allow buying.
        _txtBtnBuyItem.raycastTarget = false; 
        _btnRecharge.onClickFunc = OnBtnRechargeClicked;
        _btnBuyItem.onClickFunc = OnBtnBuyClicked;
        _btnPre.onClickFunc = OnBtnPreClicked;
        _btnNext.onClickFunc = OnBtnNextClicked;
        _buyNotice = transform.FindChild("BuyNotice").gameObject;
        _buyTimes = transform.FindChild("BuyTimes").gameObject;
       
    }


    public void InitPackageData(QWData.VipPackageInfo data)
    {
        _data = data;
        _vipLevel = (int)DataModule<DataUser>.instance.vipLevel;
        // InitTempVipLevel must run before ShowPackageDetail, which adds to and compares
        // _tempVipLevel.
        InitBuyingButton();
        InitTempVipLevel();
        ShowPackageDetail();
        ShowActivity();
    }

    /// <summary>
    /// 显示充值送coin活动
    /// </summary>
    private void ShowActivity()
    {
        if (DataModule<DataVipPackage>.instance.isShowActivity)
        {
            // The count label shows _data.num, and it is only written while the activity flag is
            // on.
            UITools.findChild<Text>(_buyTimes.transform, "QWText").text = _data.num.ToString();
        }


        _buyTimes.SetActive(DataModule<DataVipPackage>.instance.isShowActivity);
        _buyNotice.SetActive(DataModule<DataVipPackage>.instance.isShowActivity);
    }

    /// <summary>
    /// vip==0显示充值按钮,否则显示购买按钮
    /// </summary>
    private void InitBuyingButton()
    {
        if (_vipLevel == 0)
        {
            _btnBuyItem.gameObject.SetActive(false);
            _btnRecharge.gameObject.SetActive(true);
        }
        else
        {
            _btnBuyItem.gameObject.SetActive(true);
            _btnRecharge.gameObject.SetActive(false);
        }
    }


    private void InitTempVipLevel()
    {
        // A user at level 0 sees the level-1 package, while only the recharge button is shown.
        if (_vipLevel < 1)
        {
            _tempVipLevel = 1;
        }
        else
        {
            _tempVipLevel = _vipLevel;
        }
    }

    /// <param name="addLevel">点击左箭头为-1,点击右箭头为+1,切换新的vipPackage时为0</param>
    private void ShowPackageDetail(int addLevel = 0)
    {
        //增减_tempVipLevel
        _tempVipLevel += addLevel;
        // This runs after the level shift, since the arrow visibility compares the new shown level
        // with the user's level.
        SetBtnPreAndBtnNext();
        _txtVipLevel.text = string.Format(LanguageManager.getValue(150402), _tempVipLevel);

        string[] strReward = _data.reward.Split(':');

        // Example: with a second field of 500 and addreward 100, base shows 400 and extra shows
        // 100. Any other shape leaves the base text from the previous package.
        if (strReward.Length == 2)
        {
            _basicGold.text = (int.Parse(strReward[1])-_data.addreward).ToString();
        }
        _extraGold.text = _data.addreward.ToString();

        // Only at the user's own level can the button be enabled. With num at 0 or below, it shows
        // key 150076 and is greyed.
        if (_tempVipLevel == _vipLevel)
        {
            _txtLimit.text = string.Format(LanguageManager.getValue(150405),_data.num);

            if (_data.num <= 0)
            {
                _txtBtnBuyItem.text = LanguageManager.getValue(150076);
                SetBuyButtonClickable(false);
            }
            else
            {
                _txtBtnBuyItem.text = string.Format(LanguageManager.getValue(150855), _data.price);
                SetBuyButtonClickable(true);
            }

        }
        else
        {
            // At any other level, the limit names that level, and the button keeps the price but
            // is greyed.
            _txtLimit.text = string.Format(LanguageManager.getValue(150403), _tempVipLevel);
            SetBuyButtonClickable(false);
            _txtBtnBuyItem.text = string.Format(LanguageManager.getValue(150855), _data.price);
        }
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    private void SetBtnPreAndBtnNext()
    {
        // Arrows are hidden at level 0 and at the maximum level. Otherwise, at level 3 only Next
        // shows; after Next the shown level is 4, only Pre shows, and Pre returns to 3.
        if (_vipLevel == 0 || _vipLevel == DataModule<DataVip>.instance.MaxVipLevel())
        {
            _btnNext.gameObject.SetActive(false);
            _btnPre.gameObject.SetActive(false);
            return;
        }
        if (_vipLevel == _tempVipLevel)
        {
            _btnPre.gameObject.SetActive(false);
        }
        else
        {
            _btnPre.gameObject.SetActive(true);
        }

        _btnNext.gameObject.SetActive(_vipLevel == _tempVipLevel);
    }


    /// <summary>
    /// 设置按钮灰色不可点击或者亮色可点击
    /// </summary>
    private void SetBuyButtonClickable(bool isClickable)
    {
        if (isClickable)
        {
            _imageBtnBuyItem.color = Color.white;
            
        }
        else
        {
            _imageBtnBuyItem.color = Color.gray;
            
        }
        // Turning off raycasts on the image makes the greyed button ignore clicks.
        _imageBtnBuyItem.raycastTarget = isClickable;
    }

    //充值
    private void OnBtnRechargeClicked()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }

    //购买
    private void OnBtnBuyClicked()
    {
        // Both buttons are set before showNotify. Cancel has no callback, and OK leads to
        // ConfirmBuyItem.
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, 121097, null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, 150236, ConfirmBuyItem);
        MessageNotify.instance.showNotify(130148, 0, false, true);
    }
    //确定购买
    private void ConfirmBuyItem()
    {
        int shopId = 0;
        var client = MonoManagerBase<ClientManager, IClientManager>.instance.client;
        // On iOS the shop id comes from secondSdkPayFrom, and on other platforms from
        // firstSdkPayFrom.
        if (GlobalTool.IsiOS())
        {
            shopId = client.secondSdkPayFrom;
        }
        else
        {
            shopId = client.firstSdkPayFrom;

        }
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.pay(new RechargeItem(_data.recharge_id, ValbeRo.RechargeType.NovicePackage, shopId, 0));
    }

    /// <summary>
    /// 左箭头
    /// </summary>
    private void OnBtnPreClicked()
    {
        // The lookup is keyed by the current price cast to int. If it finds nothing, _data stays
        // the same, but the shown level still drops by one.
        var nextUpLevelPackageInfo = DataModule<DataVipPackage>.instance.GetVipPackage((int)_data.price);
        if (nextUpLevelPackageInfo != null)
        {
            _data = nextUpLevelPackageInfo;
        }
        ShowPackageDetail(-1);
    }

    /// <summary>
    /// 右箭头
    /// </summary>
    private void OnBtnNextClicked()
    {
        // As with Pre, a failed lookup keeps the old package while the shown level still rises by
        // one.
        var nextDownLevelPackageInfo = DataModule<DataVipPackage>.instance.GetNextLevelVipPackage((int)_data.price);

        if (nextDownLevelPackageInfo != null)
        {
            _data = nextDownLevelPackageInfo;
        }
        ShowPackageDetail(1);
    }

    private void OnVipPackageToggleChange(int id, object parma)
    {
        // The payload must be a VipPackageInfo, or the cast throws InvalidCastException.
        _data = (QWData.VipPackageInfo)parma;
        InitTempVipLevel();
        ShowPackageDetail();
    }
}
