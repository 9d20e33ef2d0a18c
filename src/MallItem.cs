/*
 * Displays one recharge package in a table cell and starts a purchase after the user confirms.
 * onAwake caches the child widgets by path and wires the cell's button. init stores the package,
 * clear drops it, and show copies its name, bonus text, icon, price, status badge and currency
 * icon into those widgets. A tap copies the package aside and opens a confirm dialog. That
 * dialog's OK button runs ConfirmBuyItem, which picks a payment SDK source and passes the
 * package's recharge id to the payment manager.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MallItem : UITableItemBase
{
    private VipRechargeItem _data;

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

    protected override void onAwake()
    {
        // The base setup runs first. The lookups after it rely on fixed child paths, so they must
        // match the prefab hierarchy.
        base.onAwake();
        this._transForm = base.transform;
        this._btnShopItem = UITools.findChild<QWButton>(this._transForm, "ShopItem", false);
        this._imgStatus = UITools.findChild<Image>(this._transForm, "ShopItem/Status", false);
        this._txtDiscount = UITools.findChild<Text>(this._transForm, "ShopItem/Discount/Text", false);
        this._imgItemIcon = UITools.findChild<Image>(this._transForm, "ShopItem/ItemIcon", false);
        this._txtItemName = UITools.findChild<Text>(this._transForm, "ShopItem/ItemName", false);
        this._txtGiftMsg = UITools.findChild<Text>(this._transForm, "ShopItem/GiftMsg", false);
        this._imgCurrencyIcon = UITools.findChild<Image>(this._transForm, "ShopItem/Black/CurrencyIcon", false);
        this._txtMoney = UITools.findChild<Text>(this._transForm, "ShopItem/Black/Money/Text", false);
        // The discount badge is hidden once at setup, and show never turns it back on.
        this._transform.Find("ShopItem/Discount").gameObject.SetActive(false);
        this._btnShopItem.onClickFunc = new Action(this.OnShopItemClick);
    }

    public override void clear()
    {
        this._data = null;
    }

    public override void init(object data)
    {
        this._data = (VipRechargeItem)data;
    }

    public override void show()
    {
        // With no package, after clear or before init, the widgets keep whatever they showed last.
        if (this._data == null)
        {
            return;
        }
        // Every "W" in the package name is replaced by the localized text for key 130056.
        this._txtItemName.text = this._data.name.Replace("W", LanguageManager.getValue(130056));
        this.SetGift(this._data.giftExtra);
        this.SetIcon(this._data.icon);
        this.SetPrice(this._data.price);
        this.SetStatus(this._data.status);
        this.SetCurrencyIcon();
    }

    private void SetGift(string strGift)
    {
        string msg = string.Empty;
        // The gift line is hidden first, so a reused cell does not keep the previous package's
        // bonus while this one is parsed or fetched from the server.
        this.ShowGift(msg);
        try
        {
            List<GiftExtraInfo> giftList = GiftExtraInfo.AnalyticGiftExtraInfoList(strGift);
            // Only the second parsed entry (index 1) is displayed. Lists with zero or one entry
            // leave the line hidden, and a parse exception is only logged.
            if (giftList == null || giftList.Count <= 1)
            {
                return;
            }
            GiftExtraInfo info = giftList[1];
            if (info.type == GiftExtraInfo.GiftType.Item)
            {
                // Item bonuses need the item's name from the server, so the text is set in the
                // callback. If the item comes back null or destroyed, msg stays empty and the line
                // stays hidden.
                ItemsManager.instance.GetBackpackItemFromServer((uint)info.itemTypeID, delegate(BackpackItemInfo item)
                {
                    if (!SystemObjectEx.IsNullOrDestroyed(item))
                    {
                        msg = string.Format("{0}{1}{2}", LanguageManager.getValue(121011), info.num, item.itemName);
                    }
                    this.ShowGift(msg);
                });
                return;
            }
            // The unit label depends on the currency type; any other type leaves unit empty, and
            // the line stays hidden. For example, Coin with num 500 shows the text for key 121011,
            // then "500", then the coin unit.
            string unit = string.Empty;
            if (info.type == GiftExtraInfo.GiftType.Coin)
            {
                unit = LanguageManager.getValue(150025);
            }
            else if (info.type == GiftExtraInfo.GiftType.Diamond)
            {
                unit = LanguageManager.getValue(150109);
            }
            else if (info.type == GiftExtraInfo.GiftType.Ticket)
            {
                unit = LanguageManager.getValue(130045);
            }
            if (!StringTools.IsNullOrEmpty(unit))
            {
                msg = string.Format("{0}{1}{2}", LanguageManager.getValue(121011), info.num, unit);
            }
            this.ShowGift(msg);
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
        }
    }

    private void ShowGift(string value)
    {
        if (!StringTools.IsNullOrEmpty(value))
        {
            this._txtGiftMsg.transform.gameObject.SetActive(true);
            this._txtGiftMsg.text = value;
        }
        else
        {
            this._txtGiftMsg.transform.gameObject.SetActive(false);
        }
    }

    private void SetCurrencyIcon()
    {
        ImageEx.setPic(this._imgCurrencyIcon, "Atlas/Common/Common2", "Icon_RMB");
    }

    private void SetIcon(string icon)
    {
        if (!StringTools.IsNullOrEmpty(icon))
        {
            this._imgItemIcon.gameObject.SetActive(true);
            // Names starting with "http" are loaded through the CDN loader, and any other name is
            // treated as a sprite in the shop atlas.
            if (icon.StartsWith("http") || icon.StartsWith("https"))
            {
                ImageEx.SetCdnImage(this._imgItemIcon, icon, true, true);
            }
            else
            {
                ImageEx.setPic(this._imgItemIcon, "Atlas/Shop/Shop", icon);
            }
        }
        else
        {
            this._imgItemIcon.gameObject.SetActive(false);
        }
    }

    private void SetPrice(int price)
    {
        // The price is joined to a localized suffix, so 30 becomes "30" followed by the text for
        // key 150092.
        this._txtMoney.text = price + LanguageManager.getValue(150092);
    }

    private void SetStatus(int status)
    {
        // Status 2 shows the recommend badge, status 3 shows the hot badge, and any other value
        // hides the badge.
        if (status == 2)
        {
            this._imgStatus.gameObject.SetActive(true);
            ImageEx.setPic(this._imgStatus, "Atlas/Shop/Shop", "Font_Recommend");
            return;
        }
        if (status != 3)
        {
            this._imgStatus.gameObject.SetActive(false);
            return;
        }
        this._imgStatus.gameObject.SetActive(true);
        ImageEx.setPic(this._imgStatus, "Atlas/Shop/Shop", "Font_Hot");
    }

    private void SetDiscount(string value)
    {
        // An empty value or "0" hides the whole discount badge, which is the text's parent object.
        if (!StringTools.IsNullOrEmpty(value) && !value.Equals("0"))
        {
            this._txtDiscount.transform.parent.gameObject.SetActive(true);
            this._txtDiscount.text = string.Format("{0}", value);
        }
        else
        {
            this._txtDiscount.transform.parent.gameObject.SetActive(false);
        }
    }

    private void OnShopItemClick()
    {
        this._pendingData = this._data;
        // Cancel gets no callback, so dismissing the dialog leaves the copied package unused until
        // the next tap replaces it.
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), new Action(this.ConfirmBuyItem));
        MessageNotify.instance.showNotify(130148, 0, false, true);
    }

    private void ConfirmBuyItem()
    {
        IClientInfo client = ClientManager.instance.client;
        // The first SDK source is the default. Only on iOS, and only when the charge switch reads
        // true, is the second source used instead.
        int payFromPlatform = client.firstSdkPayFrom;
        if (GlobalTool.IsiOS())
        {
            if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.IOS_CHARGE_SWITCH, false))
            {
                payFromPlatform = client.secondSdkPayFrom;
            }
            else
            {
                payFromPlatform = client.firstSdkPayFrom;
            }
        }
        // The confirm button calls this some time after the tap, so it reads the package that was
        // held by the cell when it was tapped.
        PaymentManger.instance.pay(new RechargeItem((uint)this._pendingData.rechargeId, RechargeType.Nomarl, payFromPlatform, 0));
    }
}
