/*
 * Lists the player's own auction items newest first, loading them in pages. onShow clears the
 * cached Mine items and requests from the current count, and scrolling to the bottom requests
 * more. Setup is done here instead of in the base onAwake and onShow, using the publish cell
 * prefab and reqAcutionPublishItems.
 */
using UnityEngine;
using QWData;
using ValbeRo;
using System.Collections.Generic;

public class AuctionWindowHistoryMine : AuctionWindowHistory
{
    private QWScrollRect scrollRect;

    protected override void onAwake()
    {
        table = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        table.SetItemPrefab("UIItem/AuctionWindowHistoryPublishCell", "AuctionWindowHistoryPublishCell");
        empty = _transform.FindChild("Text").gameObject;

        type = AuctionItemType.Mine;

        register(Event_UI.recvAuctionItems, onRecvAuctionItems);

        scrollRect = UITools.findChild<QWScrollRect>(_transform, "TableList", false);
        scrollRect.PageDownFunc = onTableDownBottom;

    }

    protected override void onShow()
    {
        DataModule<DataAuction>.instance.itemsClear(type);

        // The number of cached items is the offset for the next page, so each request continues
        // after what is already loaded.
        var page = getDataList().Count;

        DataModule<DataAuction>.instance.reqAcutionPublishItems(type, page);
        WaitWindow.instance.show();
    }

    private void onTableDownBottom()
    {
        int page = getDataList().Count;

        WaitWindow.instance.show();
        DataModule<DataAuction>.instance.reqAcutionPublishItems(type, page);
    }

    private List<AuctionItem> getDataList()
    {
        var list = DataModule<DataAuction>.instance.getAuctionItems(type);

        return list;
    }

    protected override int sortDelegate(AuctionItem x, AuctionItem y)
    {
        // Negating the comparison puts later times first.
        return -x.time.CompareTo(y.time);
    }
}
