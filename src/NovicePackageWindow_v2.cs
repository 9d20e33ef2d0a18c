/*
 * Runs the novice-pack purchase window. onAwake binds three NovicePackageItem slots, sale1 to
 * sale3, and routes each slot's BoughtCallBack to ReqData, so a purchase reloads the list. Each
 * show also calls ReqData, which displays the wait window and fills the slots, rebate and buy
 * count from the returned items.
 */
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;
using QWData;
/// <summary>
/// 新手礼包，充值购买界面
/// </summary>
public class NovicePackageWindow_v2 : WindowBase
{
    private QWText _txtRebate;
    private QWText _txtBuyNum;
    private List<NovicePackageItem> _packageList;

    protected override void onAwake()
    {
        base.onAwake();

        _txtRebate = UITools.findChild<QWText>(_window, "Tips/Rebate");
        _txtBuyNum = UITools.findChild<QWText>(_window, "Tips/Num");

        _packageList = new List<NovicePackageItem>();
        for (int i = 0; i < 3; ++i)
        {
            NovicePackageItem packageItem = UITools.findChild<NovicePackageItem>(_window, string.Format("sale{0}", i + 1));
            packageItem.InitView();
            packageItem.BoughtCallBack = ReqData;
            _packageList.Add(packageItem);
        }
    }

    protected override void onShow()
    {
        base.onShow();
        ReqData();
    }
    /// <summary>
    /// 请求数据
    /// </summary>
    private void ReqData()
    {
        WaitWindow.instance.show(0f);

        ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NovicePackage, false, x =>
        {
            // A null or destroyed result only hides the wait window, and the slots keep their
            // previous content.
            if (x.IsNullOrDestroyed())
            {
                WaitWindow.instance.hide();
                return;
            }
            VipRechargeItem[] items = x.ToArray();
            if (items != null && items.Length > 0)
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    var item = items[i];
                    // Only the first three items fill slots, but every item overwrites the rebate
                    // text, so it ends with the last item's value: rebates 50, 80, 100 show 100%.
                    // The buy count likewise ends with the last item whose buyNum is above zero.
                    if (i < 3)
                    {
                        _packageList[i].SetRechargeItem(item);
                    }
                   
                    _txtRebate.text = string.Format("{0}%", item.rebate);
                    if (item.buyNum > 0)
                    {
                        _txtBuyNum.text = items[i].buyNum.ToString();
                    }
                }
            }
            WaitWindow.instance.hide();
        });
    }
}
