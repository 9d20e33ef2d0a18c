/*
 * Lists the player's published auction items newest first, loading them a page at a time through
 * reqAcutionPublishItems. onShow clears the Publish cache and requests from the current count, and
 * reaching the bottom of the scroll view requests the next page. Setup is done here rather than in
 * the base onAwake, and the base onShow request is not sent.
 */
using UnityEngine;
using QWData;
using ValbeRo;
using System.Collections.Generic;

public class AuctionWindowHistoryPublish : AuctionWindowHistory
{
    private QWScrollRect scrollRect;

    protected override void onAwake()
    {
        table = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        table.SetItemPrefab("UIItem/AuctionWindowHistoryPublishCell", "AuctionWindowHistoryPublishCell");
        empty = _transform.FindChild("Text").gameObject;

        type = AuctionItemType.Publish;

        register(Event_UI.recvAuctionItems, onRecvAuctionItems);

        scrollRect = UITools.findChild<QWScrollRect>(_transform, "TableList", false);
        scrollRect.PageDownFunc = onTableDownBottom;

    }

    protected override void onShow()
    {
        DataModule<DataAuction>.instance.itemsClear(type);

        var page = getDataList().Count;

        DataModule<DataAuction>.instance.reqAcutionPublishItems(type, page);
        WaitWindow.instance.show();
    }

    private void onTableDownBottom()
    {
        // The offset equals the number of items already cached, so pages follow on from the loaded
        // list; the table redraws only when recvAuctionItems comes in.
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
        return -x.time.CompareTo(y.time);
    }
}
