/*
 * Drives a VIP package detail panel: it shows the package's level, its basic and extra gold split,
 * the purchase limit and a buy or recharge button. Awake caches the child widgets and wires the
 * button callbacks, so it must run before InitPackageData, which is the entry point that stores
 * the package and the user's VIP level and then draws everything. The previous and next buttons
 * step the viewed level by one and fetch another package from DataVipPackage. A toggle event can
 * swap in a new package. Buying opens a confirmation dialog, and only its OK callback starts the
 * payment.
 */
using UnityEngine;
using System;
using ValbeRo;
using QWData;
using UnityEngine.UI;

public class VipPackageDetail_Yuenan : QWMonoBehaviour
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
    private int _vipLevel;
    //显示哪个等级的vip礼包
    private int _tempVipLevel;
    private GameObject _buyNotice;
    private GameObject _buyTimes;

    public VipPackageDetail_Yuenan()
    {
    }

    void Awake()
    {
        _txtVipLevel = TransformEx.FindChild<QWText>(this.transform, "VipLevel/VipLevel");

        _basicGold = TransformEx.FindChild<QWText>(this.transform, "PackageInfo/BasicGold");
        _extraGold = TransformEx.FindChild<QWText>(this.transform, "PackageInfo/ExtraGold");

        _txtLimit = TransformEx.FindChild<QWText>(this.transform, "Limit");

        _btnRecharge = TransformEx.FindChild<QWButton>(this.transform, "BtnRecharge");
        _btnRecharge.onClickFunc = OnBtnRechargeClicked;

        _btnBuyItem = TransformEx.FindChild<QWButton>(this.transform, "BtnBuyItem");
        _btnBuyItem.onClickFunc = OnBtnBuyClicked;

        _txtBtnBuyItem = TransformEx.FindChild<QWText>(_btnBuyItem.transform, "QWText");

        // Clicks on the label then fall through to the button's image, so turning off the image's
        // raycastTarget in SetBuyButtonClickable also blocks clicks on the label.
        _txtBtnBuyItem.raycastTarget = false;

        _imageBtnBuyItem = _btnBuyItem.transform.GetComponent<Image>();

        _btnPre = TransformEx.FindChild<QWButton>(this.transform, "BtnPre");
        _btnPre.onClickFunc = OnBtnPreClicked;

        _btnNext = TransformEx.FindChild<QWButton>(this.transform, "BtnNext");
        _btnNext.onClickFunc = OnBtnNextClicked;

        register(Event_UI.OnVipPackageToggleChange, OnVipPackageToggleChange);

        _buyNotice = transform.FindChild("BuyNotice").gameObject;
        _buyTimes = transform.FindChild("BuyTimes").gameObject;
    }

    /// <summary>
    /// The call order matters because ShowPackageDetail adds to _tempVipLevel, so InitTempVipLevel
    /// has to reset it first.
    /// </summary>
    public void InitPackageData(QWData.VipPackageInfo data)
    {        
        _data = data;
        _vipLevel = (int)DataModule<DataUser>.instance.vipLevel;

        InitBuyingButton();
        InitTempVipLevel();
        ShowPackageDetail();
        ShowActivity();
    }

    private void ShowActivity()
    {
        // Both activity widgets follow the same flag, and the count text is only written while
        // they are shown.
        _buyNotice.SetActive(DataModule<DataVipPackage>.instance.isShowActivity);
        _buyTimes.SetActive(DataModule<DataVipPackage>.instance.isShowActivity);
        if (DataModule<DataVipPackage>.instance.isShowActivity)
            UITools.findChild<Text>(_buyTimes.transform, "QWText").text = _data.num.ToString();
    }

    private void InitBuyingButton()
    {
        // A user with VIP level 0 gets only the recharge button, never the buy button.
        if (_vipLevel == 0)
        {
            _btnRecharge.gameObject.SetActive(true);
            _btnBuyItem.gameObject.SetActive(false);
        }
        else
        {
            _btnRecharge.gameObject.SetActive(false);
            _btnBuyItem.gameObject.SetActive(true);
        }
    }

    private void InitTempVipLevel()
    {
        _tempVipLevel = _vipLevel;
        // A level-0 user is shown the level-1 package, so the displayed level is never below 1
        // after init.
        if (_vipLevel < 1)
        {
            _tempVipLevel = 1;
        }
    }

    private void ShowPackageDetail(int addLevel = 0)
    {
        _tempVipLevel += addLevel;
        SetBtnPreAndBtnNext();
        _txtVipLevel.text = _tempVipLevel.ToString();
        // With a reward of "x:500" and an addreward of 100, basic gold shows 400. Any other number
        // of parts leaves the basic text unchanged, and a non-numeric second part makes int.Parse
        // throw.
        string[] arrReward = _data.reward.Split(':');

        if (arrReward.Length == 2) 
        {
            _basicGold.text = (int.Parse(arrReward[1]) - _data.addreward).ToString();
        }

        _extraGold.text = _data.addreward.ToString();
        // A package for a level other than the user's is shown with its price but greyed out, so
        // only the user's own level can be bought.
        if (_tempVipLevel != _vipLevel)
        {
            _txtLimit.text = string.Format(LanguageManager.getValue(150403), _tempVipLevel);
            SetBuyButtonClickable(false);
            _txtBtnBuyItem.text = string.Format(LanguageManager.getValue(150855), _data.price);
        }
        else
        {
            _txtLimit.text = string.Format(LanguageManager.getValue(150405), _data.num);
            // A remaining count of zero or below swaps the price for a different language entry
            // and disables buying.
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
    }

    private void SetBtnPreAndBtnNext()
    {
        // At level 0 or the maximum level, neither arrow is shown. Otherwise, at VIP 3 while
        // viewing 3, only Next shows. After one step to 4, only Pre shows, so the view can move at
        // most one level ahead.
        if (_vipLevel == 0)
        {
            _btnNext.gameObject.SetActive(false);
            _btnPre.gameObject.SetActive(false);
        }
        else if (_vipLevel == DataModule<DataVip>.instance.MaxVipLevel())
        {
            _btnNext.gameObject.SetActive(false);
            _btnPre.gameObject.SetActive(false);
        }
        else 
        {
            _btnPre.gameObject.SetActive(!(_vipLevel == _tempVipLevel));
            _btnNext.gameObject.SetActive(_vipLevel == _tempVipLevel);
        }
    }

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
        // Only the image's raycastTarget gates clicks, and the colour is purely visual.
        _imageBtnBuyItem.raycastTarget = isClickable;
    }

    private void OnBtnRechargeClicked()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }

    private void OnBtnBuyClicked()
    {
        // The Cancel button gets no callback, so it only closes the dialog.
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, 121097, null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, 150236, ConfirmBuyItem);
        MessageNotify.instance.showNotify(130148, 0, false, true);
    }

    private void ConfirmBuyItem()
    {
        var client = MonoManagerBase<ClientManager, IClientManager>.instance.client;
        // iOS uses the client's second payment source and every other platform uses the first.
        int sdkPayFrom = client.firstSdkPayFrom;
        if (GlobalTool.IsiOS())
        {
            sdkPayFrom = client.secondSdkPayFrom;
        }
        IPaymentManger instance = MonoManagerBase<PaymentManger, IPaymentManger>.instance;
        var rechargeItem = new RechargeItem(_data.recharge_id, RechargeType.NovicePackage, sdkPayFrom, 0);
        instance.pay(rechargeItem);
    }

    private void OnBtnPreClicked()
    {
        // The current package's price, cast to int, is the lookup key. If nothing is found, the
        // old package stays but the level still drops by one.
        VipPackageInfo vipPackage = DataModule<DataVipPackage>.instance.GetVipPackage((int)_data.price);
        if (vipPackage != null)
        {
            _data = vipPackage;
        }
        ShowPackageDetail(-1);
    }

    private void OnBtnNextClicked()
    {
        VipPackageInfo nextLevelVipPackage = DataModule<DataVipPackage>.instance.GetNextLevelVipPackage((int)_data.price);
        if (nextLevelVipPackage != null)
        {
            _data = nextLevelVipPackage;
        }
        ShowPackageDetail(1);
    }

    private void OnVipPackageToggleChange(int id, object parma)
    {
        // The payload is cast without a check, and the view resets to the user's own level. Button
        // visibility and activity widgets are not refreshed here.
        _data = (VipPackageInfo)parma;
        InitTempVipLevel();
        ShowPackageDetail();
    }
}
