/*
 * Loads one category of recharge items from the server and shows them in a scrolling table.
 * onAwake binds the table under Viewport/Content to the MallItem cell prefab. onStart maps
 * CurSelectedMallType to a VipRechargeType, shows a wait window only when that type has no server
 * data yet, and requests the items with InitView as the callback. InitView fills the table and
 * closes the wait window.
 */
using System.Collections.Generic;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class MallListPanel : QWMonoBehaviour
{
    #region Property

    /// <summary>
    /// Read only in onStart, so it has to be set before the component starts; changing it
    /// afterwards does not reload the list.
    /// </summary>
    public MallWindow.SelectedMallType CurSelectedMallType { get; set; }

    #endregion

    #region Variable

    protected UITable _tableList;

    #endregion

    #region Overrides

    protected override void onAwake()
    {                           
		base.onAwake();
        _tableList = _transform.Find("Viewport/Content").GetComponent<UITable>();
        _tableList.SetItemPrefab("UIItem/MallItem", "cell");
    }

    protected override void onStart()
    {
        base.onStart();
        // The types map as follows: EPay to EPay, Diamonds to NewDiamond, Item to NewItem, Mole to
        // Mole, IPay to NewIPay, and the enum's default value to NewGoin. Any other value sends no
        // request and leaves the table empty.
        if (CurSelectedMallType == MallWindow.SelectedMallType.EPay)
        {
            // The wait window is skipped when the manager already holds data for this type, but
            // the request is sent either way.
            if (false == ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.EPay))
            {
                WaitWindow.instance.show(0, false);
            }
            ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.EPay, true, (o) => InitView(o));
        }
        else if (CurSelectedMallType == MallWindow.SelectedMallType.Diamonds)
        {
            if (false == ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewDiamond))
            {
                WaitWindow.instance.show(0, false);
            }
            ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewDiamond, true, (o) => InitView(o));
        }
		else if (CurSelectedMallType == MallWindow.SelectedMallType.Item)
		{
			if (false == ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewItem))
			{
				WaitWindow.instance.show(0, false);
			}
			ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewItem, true, (o) => InitView(o));
        } 
        else if (CurSelectedMallType == MallWindow.SelectedMallType.Mole)
        {
			if (false == ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.Mole))
            {
				WaitWindow.instance.show(0, false);
			}
			ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.Mole, true, (o) => InitView(o));
        }
        else if (CurSelectedMallType == MallWindow.SelectedMallType.IPay)
        {
            if (false == ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewIPay))
            {
                WaitWindow.instance.show(0, false);
            }
            ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewIPay, true, (o) => InitView(o));
        }
        else if (CurSelectedMallType == default(MallWindow.SelectedMallType))
        {
			if (false == ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.NewGoin))
			{
				WaitWindow.instance.show(0, false);
			}
			ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.NewGoin, true, (o) => InitView(o));
        }
    }

	protected virtual void InitView(List<VipRechargeItem> itemList)
	{
        // A null list closes the wait window without touching the table, so the rows shown before
        // stay on screen.
        if(itemList == null)
        {
            WaitWindow.instance.hide();
            return;
        }
        // The table takes an array, so the list is copied before display; the wait window is
        // closed after the rows are shown.
        _tableList.ShowTable(itemList.ToArray());
        WaitWindow.instance.hide();
	}
	#endregion
}
