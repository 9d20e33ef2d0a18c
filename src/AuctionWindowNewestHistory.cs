/*
 * Shows a panel listing past auction records for one item, newest first. show opens the panel,
 * shows the wait indicator and requests the history for the item's itemId. The reply arrives as
 * the recvAuctionHistory event, whose handler hides the indicator, reads the cached history,
 * toggles the empty-state text and fills the table. show must run before the reply so that data is
 * set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ValbeRo;
using QWData;
public class AuctionWindowNewestHistory : AuctionWindowBase
{
    private UITable table;
    private QWButton btnClose;
    private GameObject empty;

    private AuctionItem data;

    protected override void onAwake()
    {
        base.onAwake();

        table = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        table.SetItemPrefab("UIItem/AuctionWindowNewestCell", "AuctionWindowNewestCell");
        empty = _transform.FindChild("Text").gameObject;
        btnClose = UITools.findChild<QWButton>(_transform, "ButtonBack", false);
        btnClose.onClickFunc = onBtnCloseCilck;

        register(Event_UI.recvAuctionHistory, onRecvAuctionHistory);
    }

    public void show(AuctionItem data)
    {
        _gameObject.SetActive(true);
        this.data = data;
        WaitWindow.instance.show();
        DataModule<DataAuction>.instance.reqAuctionHistory(data.itemId);
    }

    private void onRecvAuctionHistory(int id, object param)
    {
        // Replies that arrive while the panel is hidden are ignored, so a late reply after closing
        // does not refill the table.
        if (gameObject.activeInHierarchy)
        {
            WaitWindow.instance.hide();

            List<AuctionItem> items = DataModule<DataAuction>.instance.getAuctionHistory(data.itemId);

            empty.SetActive(items.Count == 0);

            // Negating the comparison sorts by time in descending order, so times 5, 9, 7 become
            // 9, 7, 5.
            items.Sort((x, y) => -x.time.CompareTo(y.time));

            table.ShowTable(items.ToArray());
        }
    }

    private void onBtnCloseCilck()
    {
        _gameObject.SetActive(false);
    }
}
