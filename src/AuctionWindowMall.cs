/*
 * Lists the mall-type auction items in a table and opens a detail panel for a clicked item. Each
 * onShow requests the items and shows the wait overlay. The recvAuctionItems reply sorts the items
 * by index, fills the table and shows the empty-state text when there are none. Cells raise
 * recvAuctionItemClick to open the detail panel, and onHide closes that panel again.
 */
using System;
using System.Linq;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using QWData;

public class AuctionWindowMall : AuctionWindowBase
{
    UITable tableView;
    GameObject empty;
    AuctionWindowMallDetail detailWindow;
    QWButton btnHelp;

    protected override void onAwake()
    {
        base.onAwake();
        detailWindow = UITools.findChild<AuctionWindowMallDetail>(_transform, "Detail");
        tableView = UITools.findChild<UITable>(_transform, "TableList/Viewport/Content");
        tableView.SetItemPrefab("UIItem/AuctionWindowMallCell", "AuctionWindowMallCell");
        btnHelp = UITools.findChild<QWButton>(_transform, "ButtonHelp");
        btnHelp.onClickFunc = onBtnHelpClick;
        empty = _transform.FindChild("Text").gameObject;
        // The detail panel starts hidden and opens only from an item click.
        detailWindow.gameObject.SetActive(false);
        register(Event_UI.recvAuctionItems, onRecvAuctionItems);
        register(Event_UI.recvAuctionItemClick, onRecvAuctionItemClick);
    }

    protected override void onShow()
    {
        base.onShow();
        DataAuction.instance.reqAuctionItems(AuctionItemType.Mall);
        WaitWindow.instance.show();
    }

    protected override void onHide()
    {
        base.onHide();
        detailWindow.transform.gameObject.SetActive(false);
    }

    void onRecvAuctionItems(int id, object param)
    {
        if (!gameObject.activeInHierarchy)
            return;
        WaitWindow.instance.hide();
        var list = DataAuction.instance.getAuctionItems(AuctionItemType.Mall);
        // The sort works in place on the returned list in ascending index order, so items with
        // indices 3, 1, 2 are displayed as 1, 2, 3.
        list.Sort((x, y) => { return x.index.CompareTo(y.index); });
        tableView.ShowTable(list.ToArray());
        empty.SetActive(list.Count == 0);
    }

    void onRecvAuctionItemClick(int id, object param)
    {
        if (!gameObject.activeInHierarchy)
            return;
        var detail = param as AuctionItem;
        // Details open only while total exceeds current; for example, total 10 with current 10
        // leaves the panel closed.
        if (detail.total > detail.current)
        {
            detailWindow.show(detail);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The check keeps unregistering from touching the event system once its singleton is no
        // longer created.
        if (Singleton<EventSystem>.isCreatedInstance())
        {
            EventSystem.unregEvent(Event_UI.recvAuctionItemClick, onRecvAuctionItemClick);
        }
    }

    private void onBtnHelpClick()
    {
        EventSystem.sendEvent(Event_UI.recvAuctionHelpClick, null);
    }
}
