/*
 * Lays out a list of recharge items in two featured slots and a scrolling table, then hides the
 * wait indicator. After base setup, onAwake attaches a MallItem component to the MallItem1 and
 * MallItem2 children. InitView then gives item 0 to the first slot and item 1 to the second, and
 * sends the rest to _tableList.
 */
using UnityEngine;
using QWData;
using System.Collections.Generic;

public class MallListPanel_GalvaLix : MallListPanel
{
    MallItem _mallItem1;
    MallItem _mallItem2;

    List<VipRechargeItem> _itemList;
	// Use this for initialization
	protected override void onAwake ()
	{
        base.onAwake();

        _mallItem1 = transform.FindChild("MallItem1").gameObject.AddComponent<MallItem>();
        _mallItem2 = transform.FindChild("MallItem2").gameObject.AddComponent<MallItem>();
	}
    protected override void InitView(List<VipRechargeItem> itemList)
    {
        // A null list hides both slots and the table before the wait indicator is dismissed.
        if (null == itemList)
        {
            _mallItem1.gameObject.SetActive(false);
            _mallItem2.gameObject.SetActive(false);
            _tableList.gameObject.SetActive(false);

            WaitWindow.instance.hide();
            return;
        }

        if (itemList.Count > 0)
        {
            _mallItem1.init(itemList[0]);
            _mallItem1.show();
        }
        else
        { 
            _mallItem1.gameObject.SetActive(false);
        }

        if (itemList.Count > 1)
        {
            _mallItem2.init(itemList[1]);
            _mallItem2.show();
        }
        else
        { 
            _mallItem2.gameObject.SetActive(false);
        }

        if (itemList.Count > 2)
        {
            // With five items, GetRange(2, 3) passes items 2, 3 and 4 to the table.
            _itemList = itemList.GetRange(2, itemList.Count - 2);
            _tableList.ShowTable(_itemList.ToArray(), false);
        }
        else
        {
            _tableList.gameObject.SetActive(false);
        }

        WaitWindow.instance.hide();
    }
}
