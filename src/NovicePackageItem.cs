/*
 * Drives one purchasable novice-pack entry. InitView binds four gift slots, the buy button and the
 * sold-out marker, and must run before SetRechargeItem, which stores the package and redraws its
 * gifts and button. Pressing buy opens a confirm dialog whose OK button calls ConfirmBuy;
 * ConfirmBuy picks the SDK pay source, starts payment, and fires BoughtCallBack from the payment
 * callback. The nested PackageItem wraps one gift slot's images and count text.
 */
using System.Collections.Generic;
using ValbeRo;
using System;
using UnityEngine;
using QWData;
using UnityEngine.UI;

/// <summary>
/// 新手礼包，充值购买条目
/// </summary>
public partial class NovicePackageItem : QWMonoBehaviour
{
    private QWButton _btnBuy;
    private GameObject _goSoldOut;
    private VipRechargeItem _package;
    private List<PackageItem> _itemList;
    public Action BoughtCallBack;

    public void InitView()
    {
        // Builds four slots from the children ItemList/Item1 to ItemList/Item4; ShowGiftInfo
        // indexes this list and caps at the same four.
        _itemList = new List<PackageItem>();
        for (int i = 0; i < 4; ++i)
        {
            _itemList.Add(new PackageItem(transform.FindChild(string.Format("ItemList/Item{0}", i + 1))));
        }
        _btnBuy = _transform.GetComponentInChildren<QWButton>();
        _goSoldOut = _transform.FindChild("SoldOut").gameObject;
       _btnBuy.onClickFunc = OnButtonBuy;

       // Every slot starts hidden with an empty count, so only slots later filled by ShowGiftInfo
       // appear.
       for (int i = 0; i < _itemList.Count; i++)
       {
           _itemList[i].SetVisiBle(false);
       }
    }

    private void OnButtonBuy()
    {
        // Cancel gets no handler and OK gets ConfirmBuy, so payment starts only after the player
        // confirms.
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), ConfirmBuy);
        MessageNotify.instance.showNotify(130148, 0, false, true);
    }

    /// <summary>
    /// 确认购买
    /// </summary>
    private void ConfirmBuy()
    {
        IClientInfo clientInfo = MonoManagerBase<ClientManager, IClientManager>.instance.client;
        int firstSdkPay;
        bool bIosChargeSwitch = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.IOS_CHARGE_SWITCH);

        // On iOS with IOS_CHARGE_SWITCH on, secondSdkPayFrom is used; in every other case the pay
        // source is firstSdkPayFrom.
        if (GlobalTool.IsiOS())
        {
            firstSdkPay = clientInfo.firstSdkPayFrom;
            if (bIosChargeSwitch)
            {
                firstSdkPay = clientInfo.secondSdkPayFrom;
            }
        }
        else
        {
            firstSdkPay = clientInfo.firstSdkPayFrom;
        }

        // Reads _package.rechargeId, so SetRechargeItem must have stored a package first. The
        // callback ignores its argument and only forwards to BoughtCallBack.
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.pay(new RechargeItem((uint)_package.rechargeId, RechargeType.Nomarl, firstSdkPay),
            x =>
            {
                if (BoughtCallBack != null)
                {
                    BoughtCallBack();
                }
            });
    }
    
    public void SetRechargeItem(VipRechargeItem rechargeItem)
    {
        // A null item is ignored, and the previous package and display stay in place.
        if (rechargeItem == null)
        {
            return;
        }

        _package = rechargeItem;
        ShowGiftInfo();
        SetButton();
    }

    /// <summary>
    /// 读取礼包内容,并更新显示
    /// </summary>
    private void ShowGiftInfo()
    {
        List<GiftExtraInfo> GiftList = GiftExtraInfo.AnalyticGiftExtraInfoList(_package.giftExtra);
        // Only the first four gifts are shown. Slots past the gift count are not touched, so they
        // keep the state InitView or an earlier call left.
        for (int i = 0; i < GiftList.Count && i < 4; ++i)
        {
            PackageItem packageItem = _itemList[i];

            // Types 1 and 2 use fixed shop-atlas sprites, and type 5 loads its icon by item id.
            // Any other type keeps the slot's current image but still gets its count and is shown.
            switch (GiftList[i].type)
            {
                case 1:
                    ImageEx.setPic(packageItem.itemImage, "Atlas/Shop/Shop", "money1");
                    break;
                case 2:
                    ImageEx.setPic(packageItem.itemImage, "Atlas/Shop/Shop", "gold5");
                    break;
                case 5:
                    SetIcon(packageItem, (uint)GiftList[i].itemTypeID);
                    break;
            }
             string text = GlobalTool.formateMoney(GiftList[i].num, GlobalTool.FormateMoneyType.TypeChinessForShort);
             packageItem.itemCount.text = text;
             packageItem.SetVisiBle(true);
        }
    }

    /// <summary>
    /// 读取ITEM的IMageData，并更新显示
    /// </summary>
    /// <param name="packageItem"></param>
    /// <param name="itemTypeID"></param>
    private void SetIcon(PackageItem packageItem, uint itemTypeID)
    {
        // The icon is set inside the callback, so it appears only once the item data arrives,
        // named by its pngUrl.
        ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(
            itemTypeID,
            o => { ImageEx.setPic(packageItem.itemImage, "Atlas/Shop/Shop", o.pngUrl); });
    }

    /// <summary>
    /// 设置灰色按钮
    /// </summary>
    private void SetButton()
    {
        // This is true while purchases remain. With buyNum 1 and boughtNum 0 the buy button shows;
        // with boughtNum 1 the button hides and the sold-out marker appears.
        var hasBuy = _package.boughtNum < _package.buyNum;
        _btnBuy.gameObject.SetActive(hasBuy);
        _goSoldOut.SetActive(!hasBuy);
        _btnBuy.Text.text = string.Format(ValbeRo.LanguageManager.getValue(150401), _package.price);
    }

    private partial class PackageItem
    {
        public Image bgImage;
        public Image itemImage;
        public QWText itemCount;

        /// <summary>
        /// The slot's own image is its background; the item icon and count are its children.
        /// </summary>
        public PackageItem(Transform root)
        {
            bgImage = root.GetComponent<Image>();
            itemImage = UITools.findChild<Image>(root, "Icon");
            itemCount = UITools.findChild<QWText>(root, "Count");
        }

        /// <summary>
        /// 设置可见性
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetVisiBle(bool isVisible)
        {
            // Hiding also clears the count, but showing does not set it, so the count must be
            // written before the slot is shown, as ShowGiftInfo does.
            if (isVisible)
            {
                bgImage.enabled = true;
                itemImage.enabled = true;
            }
            else
            {
                bgImage.enabled = false;
                itemImage.enabled = false;
                itemCount.text = string.Empty;
            }
        }
    }
}
