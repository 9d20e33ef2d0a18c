/*
 * Shows the details of one daily recharge package: a header image, a purchase count, either a buy
 * button or a bought-over message, and up to four reward slots. It reacts to
 * Event_UI.OnDailyPackageToggleChange, looks the chosen package up in VipRechargeManager, and then
 * either fills the view from it or switches to the empty view. The looked-up item is kept in
 * _vipRechargeItem so the buy button can pass its rechargeId to CallBuyDailyPackage, which the
 * owning window assigns.
 */
using UnityEngine;
using System.Collections.Generic;
using ValbeRo;
using UnityEngine.UI;
using System;
using QWData;

public class DailyPackageDetail : QWMonoBehaviour
{   
    private QWThemeImage        _imgTop;
    private QWText              _txtDailyTimes;
    private QWText              _txtBuyOver;
    private QWButton            _btnBuy;
    private GameObject          _goNoData;
    private GameObject          _goData;
    /// <summary>
    /// Package found for the last selected toggle; it is null after SetNoDataView, and then the buy
    /// button shows a toast instead of buying.
    /// </summary>
    private VipRechargeItem     _vipRechargeItem;
    private List<PackageItem>   _packageItemList;
    public delegate void OnCallBuyDailyPackage(uint rechargeId);
    /// <summary>
    /// Called by the buy button with the current package's rechargeId; if it is left unset, a click
    /// with valid data does nothing.
    /// </summary>
    public OnCallBuyDailyPackage CallBuyDailyPackage;
    

    protected override void onAwake()
    {
        _imgTop             = UITools.findChild<QWThemeImage>(_transform, "ContentBg/TopImage");
        _txtDailyTimes      = UITools.findChild<QWText>(_transform, "DailyTimes/Count");
        _txtBuyOver         = UITools.findChild<QWText>(_transform, "BuyOver");
        _btnBuy             = UITools.findChild<QWButton>(_transform, "BtnBuy");
        _goNoData           = _transform.FindChild("ContentList/NoData").gameObject;
        _goData             = _transform.FindChild("ContentList/Viewport").gameObject;
        _packageItemList    = new List<PackageItem>();
        string path ="ContentList/Viewport/Content/Package{0}";
        string resultPath;
        PackageItem packageItem;

        // Exactly four slots are cached, named Package1 to Package4; ShowGiftExtra ignores any
        // reward after the fourth.
        for (int i = 0; i < 4; i++)
        {
            resultPath = string.Format(path, i + 1);
            packageItem = new PackageItem();
            packageItem.go = _transform.FindChild(resultPath).gameObject;
            packageItem.icon = UITools.findChild<Image>(_transform, resultPath + "/Icon", false);
            packageItem.txtCount = UITools.findChild<QWText>(_transform, resultPath + "/Count", false);
            _packageItemList.Add(packageItem);
        }

        _btnBuy.onClickFunc = OnBtnBuyClick;
    }

    protected override void onStart()
    {
        // Subscribing here means selection events from the toggle cells drive every refresh of
        // this panel.
        register(Event_UI.OnDailyPackageToggleChange, OnDailyPackageToggleChange);
    }

    private void OnDailyPackageToggleChange(int id, object param)
    {
        DailyPackageToggleItem data = (DailyPackageToggleItem)param;
        // Only rechargeId comes from the toggle payload; the buy count and gift list come from the
        // manager's record for that id.
        _vipRechargeItem = ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.getVipRechargeItem(data.rechargeId);

        if (data != null && _vipRechargeItem != null) {
            SetData(data);
        } else {
            SetNoDataView();
        }   
    }

    private void ShowGiftExtra( List<GiftExtraInfo> packageList)
    {
        // Every slot is hidden first, so slots past the end of a shorter list stay hidden; for
        // example, two rewards leave Package3 and Package4 off.
        HidePackage();

        for (int i = 0; i < packageList.Count; i++) {
            if (i < _packageItemList.Count) {
                PackageItem packageItem = _packageItemList[i];
                packageItem.go.SetActive(true);

                string num = GlobalTool.formateMoney(packageList[i].num, GlobalTool.FormateMoneyType.TypeChinessForShort);
                packageItem.txtCount.text = "x" + num;
                // Types 1 and 2 use fixed sprites from the shop atlas, and type 5 loads its sprite
                // name from the item data; any other type keeps whatever sprite the slot showed
                // before.
                if (packageList[i].type == 1) {
                    ImageEx.setPic(packageItem.icon, "Atlas/Shop/Shop", "money1");
                } else if (packageList[i].type == 2) {
                    ImageEx.setPic(packageItem.icon, "Atlas/Shop/Shop", "gold5");
                } else if (packageList[i].type == 5) {
                    SetIcon(packageItem, (uint)packageList[i].itemTypeID);
                }
            }
        }
    }

    private void SetIcon(PackageItem packageItem, uint itemTypeID)
    {
        // The sprite is set inside the callback, so the icon changes only when the backpack item
        // info arrives, possibly after this method has returned.
        ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(itemTypeID, (BackpackItemInfo o) =>
            {
                ImageEx.setPic(packageItem.icon, "Atlas/Shop/Shop", o.pngUrl);
            });
    }

    private void HidePackage()
    {
        for (int i = 0; i < _packageItemList.Count; i++) {
            _packageItemList[i].go.SetActive(false);
        }
    }

    private void SetData(DailyPackageToggleItem data)
    {
        _goData.SetActive(true);
        _goNoData.SetActive(false);
        // The header theme is named after the recharge id; for example, rechargeId 12 selects
        // "12.png".
        _imgTop.SetThemeName(string.Format("{0}.png", data.rechargeId));
        // tipsType 0 means the package can still be bought, so the buy button shows and the
        // bought-over text hides; any other value swaps them.
        _btnBuy.gameObject.SetActive(data.tipsType == 0);
        _txtBuyOver.gameObject.SetActive(data.tipsType != 0);

        // Only values 1 and 2 set the text; another nonzero value would show the label with its
        // previous text.
        if (data.tipsType == 1) {
            _txtBuyOver.text = LanguageManager.getValue(180313003);
        } else if (data.tipsType == 2) {
            _txtBuyOver.text = LanguageManager.getValue(180313004);
        }

        _txtDailyTimes.text = _vipRechargeItem.buyNum.ToString();
        // giftExtra is parsed into reward entries, which ShowGiftExtra maps onto the slots in
        // order.
        List<GiftExtraInfo> packageList = GiftExtraInfo.AnalyticGiftExtraInfoList(_vipRechargeItem.giftExtra);
        ShowGiftExtra(packageList);
    }

    public void SetNoDataView()
    {
        // Clearing the item is what sends a later buy click to the toast branch.
        _vipRechargeItem = null;
        _goData.SetActive(false);
        _goNoData.SetActive(true);
    }

    private void OnBtnBuyClick()
    {
        if (_vipRechargeItem != null) {
            if (CallBuyDailyPackage != null) {
                CallBuyDailyPackage((uint)_vipRechargeItem.rechargeId);
            }
        } else {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(160016));
        }
    }

    /// <summary>
    /// One reward slot: its root object, icon and count text, all found once in onAwake.
    /// </summary>
    class PackageItem
    {
        public Image    icon;
        public QWText   txtCount;
        public GameObject go;
    }
}
