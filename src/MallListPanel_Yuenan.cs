/*
 * Requests the recharge items for the selected mall tab and shows them either in two featured
 * slots plus a table, or in the table alone. Awake binds the slot components and the table. Start
 * maps CurSelectedMallType to a VipRechargeType and asks the manager for those items, with
 * InitView as the callback. InitView picks the layout by whether Awake created _mallItem1.
 */
using UnityEngine;
using QWData;
using System.Collections.Generic;
using ValbeRo;

public class MallListPanel_Yuenan : MallListPanel
{
    MallItem_Yuenan _mallItem1;
    MallItem_Yuenan _mallItem2;

    List<VipRechargeItem> _itemList;

    void Awake()
    {
        // If there is no MallItem1 child, both slot fields stay null and InitView sends every item
        // to the table.
        if (null != transform.FindChild("MallItem1"))
        {
            _mallItem1 = transform.FindChild("MallItem1").gameObject.AddComponent<MallItem_Yuenan>();
            // This needs a MallItem2 child whenever MallItem1 exists, or FindChild returns null
            // here and the call throws.
            _mallItem2 = transform.FindChild("MallItem2").gameObject.AddComponent<MallItem_Yuenan>();
        }

        // The table always uses the MallItem prefab with the "cell" identifier, whatever layout is
        // chosen.
        _tableList = _transform.Find("Viewport/Content").GetComponent<UITable>();
        _tableList.SetItemPrefab("UIItem/MallItem", "cell");
    }

	// Use this for initialization
	void Start ()
	{
        switch (CurSelectedMallType)
        {
            case MallWindow.SelectedMallType.EPay:
                // The wait indicator appears only when the manager has no server data for this
                // type yet, but the request is made in every case.
                if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.EPay))
                {
                    WaitWindow.instance.show();
                }
                ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.EPay, true, delegate(List<VipRechargeItem> o) { InitView(o); });
                break;
            case MallWindow.SelectedMallType.IPay:
                if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewIPay))
                {
                    WaitWindow.instance.show();
                }
                ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewIPay, true, delegate(List<VipRechargeItem> o) { InitView(o); });
                break;
            case MallWindow.SelectedMallType.Diamonds:
                if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewDiamond))
                {
                    WaitWindow.instance.show();
                }
                ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewDiamond, true, delegate(List<VipRechargeItem> o) { InitView(o); });
                break;
            case MallWindow.SelectedMallType.Item:
                if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewItem))
                {
                    WaitWindow.instance.show();
                }
                ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewItem, true, delegate(List<VipRechargeItem> o) { InitView(o); });
                break;
            case MallWindow.SelectedMallType.Mole:
                if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.Mole))
                {
                    WaitWindow.instance.show();
                }
                ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.Mole, true, delegate(List<VipRechargeItem> o) { InitView(o); });
                break;
            // The enum value 0 is matched as a number and loads the NewGoin items.
            case 0:
                if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewGoin))
                {
                    WaitWindow.instance.show();
                }
                ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewGoin, true, delegate(List<VipRechargeItem> o) { InitView(o); });
                break;
        }
	}

    protected override void InitView(List<VipRechargeItem> itemList)
    {
        // A null list hides the wait indicator and returns without changing the view.
        if (null == itemList)
        {
            WaitWindow.instance.hide();
            return;
        }

        // Table-only layout: every item, including the first two, goes to the table.
        if (null == _mallItem1)
        {
            _tableList.ShowTable(itemList.ToArray(), false);
        }
        else
        {
            // Visibility follows the count each time, so calling InitView again with a shorter
            // list hides slots that were shown before.
            _mallItem1.gameObject.SetActive(itemList.Count > 0);
            if (itemList.Count > 0)
            {
                _mallItem1.init(itemList[0]);
                _mallItem1.show();
            }

            _mallItem2.gameObject.SetActive(itemList.Count > 1);
            if (itemList.Count > 1)
            {
                _mallItem2.init(itemList[1]);
                _mallItem2.show();
            }

            // With two items, both slots show and the table is hidden. With four, the table gets
            // items 2 and 3.
            _tableList.gameObject.SetActive(itemList.Count > 2);
            if (itemList.Count > 2)
            {
                _itemList = itemList.GetRange(2, itemList.Count - 2);
                _tableList.ShowTable(_itemList.ToArray(), false);
            }
        }

        // Reached by both layouts, so the indicator shown in Start is dismissed once the items are
        // laid out.
        WaitWindow.instance.hide();
    }
}
