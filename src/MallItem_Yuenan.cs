/*
 * Shows one recharge product as a table cell and starts its purchase. onAwake caches the child
 * widgets and reads the diamond switch once. init stores the VipRechargeItem, and show fills the
 * name, icon, price, status badge, currency icon, gift text and discount badge from it, doing
 * nothing while no item is set. A click copies the current item into _pendingData and opens a
 * confirm dialog whose OK button calls ConfirmBuyItem. ConfirmBuyItem either buys with diamonds
 * through the mall manager or builds a RechargeItem with a platform-dependent pay flag and hands
 * it to the payment manager.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
public class MallItem_Yuenan : UITableItemBase
{
    private VipRechargeItem _data;
    /// <summary>
    /// Copy of _data taken when the item is clicked, so the confirmed purchase uses the item shown
    /// when the dialog opened even if clear() or init() replaces _data before OK is pressed.
    /// </summary>
    private VipRechargeItem _pendingData;
    private Transform _transForm;
    private QWButton _btnShopItem;
    private Image _imgStatus;
    private Text _txtDiscount;
    private Image _imgItemIcon;
    private Text _txtItemName;
    private Text _txtGiftMsg;
    private Image _imgCurrencyIcon;
    private Text _txtMoney;
    //是否开启钻石
    private bool _bEnableDiamond;

    protected override void onAwake()
    {
        base.onAwake();
        _transForm = this.transform;
        _btnShopItem = UITools.findChild<QWButton>(_transForm, "ShopItem");
        _imgStatus = UITools.findChild<Image>(_transForm, "ShopItem/Status");
        _txtDiscount = UITools.findChild<Text>(_transForm, "ShopItem/Discount/Text");
        _imgItemIcon = UITools.findChild<Image>(_transForm, "ShopItem/ItemIcon");
        _txtItemName = UITools.findChild<Text>(_transForm, "ShopItem/ItemName");
        _txtGiftMsg = UITools.findChild<Text>(_transForm, "ShopItem/GiftMsg");
        _imgCurrencyIcon = UITools.findChild<Image>(_transForm, "ShopItem/Black/CurrencyIcon");
        _txtMoney = UITools.findChild<Text>(_transForm, "ShopItem/Black/Money/Text");
        // The discount badge starts hidden; SetDiscount turns it on again only when field3 is
        // non-empty and not "0".
        _transform.Find("ShopItem/Discount").gameObject.SetActive(false);
        _btnShopItem.onClickFunc = OnShopItemClick;
        // Read once per cell. The switch decides the currency icon, the price suffix and whether
        // ConfirmBuyItem may spend diamonds, so a later change to the switch is not seen by this
        // cell.
        _bEnableDiamond = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_DIAMOND_TOGGLE, false);
    }

    public override void clear()
    {
        _data = null;
    }

    public override void init(object data)
    {
        _data = (VipRechargeItem)data;
    }

    public override void show()
    {
        if (null == _data)
            return;
        // Every "W" in the name is replaced by a localized string before display.
        _txtItemName.text = _data.name.Replace("W", LanguageManager.getValue(150182));

        SetIcon(_data.icon);
        SetPrice(_data.price);
        SetStatus(_data.status);
        SetCurrencyIcon();
        SetDiscount1(_data.discount);
        SetDiscount(_data.field3);
    }

    private void SetCurrencyIcon()
    {
        // The diamond icon appears only for NewGoin items on Android with the switch on; every
        // other case shows the USD icon.
        if (GlobalTool.IsAndroid() && _data.type == VipRechargeType.NewGoin)
        {
            //icon
            if (_bEnableDiamond)
            {
                ImageEx.setPic(_imgCurrencyIcon, "Atlas/Common/Common2", "Icon_Diamonds");
            }
            else
            {
                ImageEx.setPic(_imgCurrencyIcon, "Atlas/Common/Common2", "Icon_USD");
            }
        }
        else
        {
            ImageEx.setPic(_imgCurrencyIcon, "Atlas/Common/Common2", "Icon_USD");
        }
    }

    private void SetIcon(string icon)
    {
        if (!StringTools.IsNullOrEmpty(icon))
        {
            _imgItemIcon.gameObject.SetActive(true);
            // Any value beginning with "http", which includes "https", loads from the CDN, so the
            // next branch handles plain sprite names looked up in the shop atlas.
            if (icon.StartsWith("http"))
            {
                ImageEx.SetCdnImage(_imgItemIcon, icon);
            }
            else if (!icon.StartsWith("https"))
            {
                ImageEx.setPic(_imgItemIcon, "Atlas/Shop/Shop", icon);
            }
        }
        else
        {
            _imgItemIcon.gameObject.SetActive(false);
        }
    }

    private void SetPrice(int price)
    {
        // The price is stored in hundredths, so 1999 becomes 19.99. A localized suffix is then
        // appended, chosen by platform and, on Android, by whether the item is NewGoin with
        // diamonds enabled.
        float realPrice = price / 100f;
        if (GlobalTool.IsAndroid() == true)
        {
            if (_data.type == VipRechargeType.NewGoin && _bEnableDiamond)
            {
                _txtMoney.text = realPrice.ToString() + LanguageManager.getValue(150109);
            }
            else
            {
                _txtMoney.text = realPrice.ToString() + LanguageManager.getValue(130079);
            }
        }
        else
        {
            _txtMoney.text = realPrice.ToString() + LanguageManager.getValue(150092);
        }
    }

    private void SetStatus(int status)
    {
        // Status 2 shows the recommend badge and 3 the hot badge; any other value hides the badge.
        if (status == 2)
        {
            _imgStatus.gameObject.SetActive(true);
            ImageEx.setPic(_imgStatus, "Atlas/Shop/Shop", "Font_Recommend");
        }
        else if (status == 3)
        {
            _imgStatus.gameObject.SetActive(true);
            ImageEx.setPic(_imgStatus, "Atlas/Shop/Shop", "Font_Hot");
        }
        else
        {
            _imgStatus.gameObject.SetActive(false);
        }
    }

    private void SetDiscount1(string discount)
    {
        // An empty value or the literal "0" hides the gift line; otherwise the value is put into a
        // localized format string.
        if (StringTools.IsNullOrEmpty(discount) || discount.Equals("0"))
        {
            _txtGiftMsg.gameObject.SetActive(false);
        }
        else
        {
            _txtGiftMsg.gameObject.SetActive(true);
            _txtGiftMsg.text = string.Format(LanguageManager.getValue(150857), discount);
        }
    }

    private void SetDiscount(string value)
    {
        if (StringTools.IsNullOrEmpty(value) || value.Equals("0"))
        {
            // Shows or hides the whole Discount container, which is the label's parent, and not
            // just the label.
            _txtDiscount.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            _txtDiscount.transform.parent.gameObject.SetActive(true);
            _txtDiscount.text = string.Format("{0}", value);
        }

    }

    private void OnShopItemClick()
    {
        _pendingData = _data;
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), () => { ConfirmBuyItem(); });
        MessageNotify.instance.showNotify(130148, 0, false, true);
    }

    private void ConfirmBuyItem()
    {
        IClientInfo client = MonoManagerBase<ClientManager, IClientManager>.instance.client;
        //钻石开关决定flag

        int flag = client.firstSdkPayFrom;
        // The flag defaults to firstSdkPayFrom. On Android, EPay and Mole items get the fixed
        // flags 45 and 46.
        if (GlobalTool.IsAndroid())
        {
            if (_pendingData.type == VipRechargeType.EPay)
            {
                flag = 45;
            }
            else if (_pendingData.type == VipRechargeType.Mole)
            {
                flag = 46;
            }
            else if (_pendingData.type == VipRechargeType.NewGoin && _bEnableDiamond)
            {
                // With diamonds enabled, a NewGoin item whose price is no more than the diamond
                // balance is bought by itemTypeId and no payment is started. If the balance is
                // short, the code falls through to SDK payment with the default flag. For example,
                // a price of 500 with 800 diamonds buys directly, while 300 diamonds leads to the
                // SDK.
                if (_pendingData.price <= DataModule<DataUser>.instance.diamond)
                {
                    MonoManagerBase<MallManager, IMallManager>.instance.ReqBuyItem((uint)_pendingData.itemTypeId);
                    return;
                }
            }
        }

        // On iOS the flag is firstSdkPayFrom for NewGoin items and secondSdkPayFrom for every
        // other type.
        if (GlobalTool.IsiOS())
        {
            if (_pendingData.type == VipRechargeType.NewGoin)
            {
                flag = client.firstSdkPayFrom;
            }
            else
            {
                flag = client.secondSdkPayFrom;
            }
        }

        // The payment uses rechargeId rather than itemTypeId, together with the normal recharge
        // type and the flag chosen above.
        RechargeItem item = new RechargeItem((uint)_pendingData.rechargeId, RechargeType.Nomarl, flag, 0);
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.pay(item);
    }
}
