/*
 * Hosts the daily package list: on show it requests the daily-package recharge items, builds one
 * toggle cell per item, and lets the DailyPackageDetail panel display the selected one. A purchase
 * flows from the detail panel's buy button into BuyDailyPackage, which stores the id in
 * _rechargeId and opens a confirm dialog. ConfirmBuyItem then pays for that id, and when the
 * payment callback fires, ReqData reloads the list so counts and tips update.
 */
using UnityEngine;
using ValbeRo;
using QWData;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class DailyPackageWindow : WindowBase
{
    private GameObject  _goNoDataTips;
    private ToggleGroup _toggleGroup;
    private UITable     _tableToggle;

    private DailyPackageDetail _dailyPackageDetail;
    /// <summary>
    /// Id chosen in BuyDailyPackage and read later by ConfirmBuyItem, so it must be set before the
    /// dialog's OK button fires.
    /// </summary>
    private uint _rechargeId;

    protected override void onAwake()
    {
        _goNoDataTips               = _window.FindChild("NoDataLabel").gameObject;
        _toggleGroup                = UITools.findChild<ToggleGroup>(_window, "ToggleList/Viewport/Content");
        _tableToggle                = UITools.findChild<UITable>(_window, "ToggleList/Viewport/Content");
        // Cells are created from this prefab path and component name, so both must match the
        // DailyPackageToggleCell class.
        _tableToggle.SetItemPrefab("UIItem/DailyPackageToggleCell", "DailyPackageToggleCell");
        _dailyPackageDetail         = UITools.findChild<DailyPackageDetail>(_window, "DailyPackageDetail");
        _dailyPackageDetail.CallBuyDailyPackage = BuyDailyPackage;
    }
    

    protected override void onShow()
    {
        base.onShow();
        ReqData();
    }

    private void SetData(List<VipRechargeItem> items)
    {
        _goNoDataTips.SetActive(false);
        _tableToggle.gameObject.SetActive(true);
        List<DailyPackageToggleItem> itemList = new List<DailyPackageToggleItem>();

        for (int i = 0; i < items.Count; i++) {
            DailyPackageToggleItem item = new DailyPackageToggleItem();
            item.rechargeId = items[i].rechargeId;
            item.toggleGroup = _toggleGroup;
            item.toggleName = items[i].name;

            // Only the first item starts selected; the others keep the default isSelected.
            if (i == 0) {
                item.isSelected = true;
            } 

            // tipsType marks sell-out: 1 for a single-purchase package bought once, 2 for a
            // multi-purchase package whose boughtNum reached buyNum, and 0 otherwise; for example,
            // buyNum 3 with boughtNum 3 gives 2, and with boughtNum 2 gives 0.
            if (items[i].buyNum == 1 && items[i].buyNum == items[i].boughtNum) {
                item.tipsType = 1;
            } else if (items[i].buyNum > 1 && items[i].buyNum == items[i].boughtNum) {
                item.tipsType = 2;
            } else {
                item.tipsType = 0;
            }
            itemList.Add(item);
        }
        _tableToggle.ShowTable(itemList.ToArray());
    }

    private void SetNoDataView()
    {
        _goNoDataTips.SetActive(true);
        _tableToggle.gameObject.SetActive(false);
        _dailyPackageDetail.SetNoDataView();
    }

    private void ConfirmBuyItem()
    {
        IClientInfo _IClientInfo = MonoManagerBase<ClientManager, IClientManager>.instance.client;
        int firstSdkPayFrom = _IClientInfo.firstSdkPayFrom;

        // Only on iOS can the switch flag move payment to secondSdkPayFrom; other platforms always
        // use firstSdkPayFrom.
        if (GlobalTool.IsiOS()) {
            bool canReChargeInList = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.IOS_CHARGE_SWITCH);

            if (!canReChargeInList)
            {
                firstSdkPayFrom = _IClientInfo.firstSdkPayFrom;
            }
            else
            {
                firstSdkPayFrom = _IClientInfo.secondSdkPayFrom;
            }
        }

        MonoManagerBase<PaymentManger, IPaymentManger>.instance.pay(new RechargeItem(_rechargeId, RechargeType.Nomarl, firstSdkPayFrom), (o) =>
            {
                ReqData();
            });
    }

    private void BuyDailyPackage(uint rechargeId)
    {
        _rechargeId = rechargeId;
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), ConfirmBuyItem);
        MessageNotify.instance.showNotify(130148, 0, false, true);
    }

    private void ReqData()
    {
        // The wait overlay is hidden inside the callback, after either view has been built.
        WaitWindow.instance.show();
        ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.DailyPackage, false, (items) =>
            {
                if (!items.IsNullOrDestroyed() && items.Count > 0) {
                    SetData(items);
                } else {
                    SetNoDataView();
                }

                WaitWindow.instance.hide();
            });
    }
}
