/*
 * Lists auction items of one AuctionItemType in a table. onShow asks DataAuction for them and
 * shows the wait window, and when recvAuctionItems arrives the handler sorts the cached list and
 * fills the table, showing the "Text" child when the list is empty. Subclasses set type and
 * override sortDelegate to choose the order.
 */
using UnityEngine;
using QWData;
using ValbeRo;

public class AuctionWindowHistory : AuctionWindowBase
{
    protected UITable table;
    protected GameObject empty;
    protected AuctionItemType type;

    protected override void onAwake()
    {
        base.onAwake();

        register(Event_UI.recvAuctionItems, onRecvAuctionItems);

        table = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        table.SetItemPrefab("UIItem/AuctionWindowHistoryCell", "AuctionWindowHistoryCell");

        empty = _transform.FindChild("Text").gameObject;
    }

    protected override void onShow()
    {
        base.onShow();

        DataModule<DataAuction>.instance.reqAuctionItems(type);
        WaitWindow.instance.show();
    }

    protected virtual void onRecvAuctionItems(int id, object param)
    {
        // Responses that arrive while this window is hidden are dropped, and the table is left as
        // it was.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        WaitWindow.instance.hide();

        var list = DataModule<DataAuction>.instance.getAuctionItems(type);

        list.Sort(sortDelegate);

        empty.SetActive(list.Count == 0);
        table.ShowTable(list.ToArray(), false);
    }

    protected override void onHide()
    {
        base.onHide();
    }

    protected virtual int sortDelegate(AuctionItem x, AuctionItem y)
    {
        return x.index.CompareTo(y.index);
    }
}
