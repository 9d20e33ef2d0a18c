/*
 * Lists the newest auction items in a table. Each time the window is shown, it requests the newest
 * items and shows a wait indicator. The received event hides the indicator and redraws the table
 * newest first, optionally keeping only real items. A background button toggles that filter. A
 * history-click event raised by a cell opens the history subwindow for the clicked item.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using QWData;

/// <summary>
///最新拍卖窗口
/// </summary>
public class AuctionWindowNewest : AuctionWindowBase
{

    #region 变量

    //条目表格
    private UITable table;

    //只显示真实拍卖品按钮
    private QWButton btnCkeck;

    //打钩
    private GameObject checkMark;

    //空提示
    private GameObject empty;

    //历史拍品窗口
    private AuctionWindowNewestHistory historyWindow;

    //是否只显示真实拍品
    private bool isOnlyReal
    {
        // The filter state lives in the checkmark object's active state rather than in a field.
        // activeInHierarchy also reads false whenever this window itself is inactive.
        get { return this.checkMark.activeInHierarchy; }
    }

    #endregion



    #region 初始化

    protected override void onAwake()
    {

        base.onAwake();

        this.table = this._transform.Find("Items/TableList/Viewport/Content").GetComponent<UITable>();
        this.table.SetItemPrefab("UIItem/AuctionWindowNewestCell", "AuctionWindowNewestCell");

        this.empty = this._transform.FindChild("Items/Text").gameObject;
        this.historyWindow = UITools.findChild<AuctionWindowNewestHistory>(_transform, "ItemHistory", false);

        this.btnCkeck = UITools.findChild<QWButton>(this._transform, "Background", false);
        this.btnCkeck.onClickFunc = this.onBtnCheckClick;
        this.checkMark = this.btnCkeck.transform.FindChild("Checkmark").gameObject;

        this.register(Event_UI.recvAuctionItems, this.onRecvAuctionItems);
        this.register(Event_UI.recvAuctionHistoryClick, this.onRecvAuctionHistoryClick);
    }

    protected override void onStart()
    {
        base.onStart();

    }
    #endregion

    #region show显示

    protected override void onShow()
    {
        base.onShow();

        DataModule<DataAuction>.instance.reqAuctionItems(AuctionItemType.Newest);
        WaitWindow.instance.show();
    }

    ///收到拍品列表
    private void onRecvAuctionItems(int id, object param)
    {
        // These events are broadcast, so a hidden window ignores them and neither hides the wait
        // indicator nor redraws.
        if (base.gameObject.activeInHierarchy == false)
            return;

        WaitWindow.instance.hide();
        this.tableShow();
    }

    ///得到数据List
    private List<AuctionItem> getList()
    {
        List<AuctionItem> list = DataModule<DataAuction>.instance.getAuctionItems(AuctionItemType.Newest);
        if (this.isOnlyReal)
        {
            // FindAll builds a new list that holds only the items flagged as real.
            return list.FindAll(x => (x as AuctionItem).isReal);
        }
        return list;
    }

    ///表格显示
    private void tableShow()
    {
        var list = this.getList();
        this.empty.SetActive(list.Count == 0);
        // Negating the time comparison sorts by time in descending order. For example, items at
        // 10:05 and 10:00 come out with 10:05 first.
        list.Sort((x, y) => -(x as AuctionItem).time.CompareTo((y as AuctionItem).time));

        this.table.ShowTable(list.ToArray(), false);
    }
    #endregion

    #region 点击历史拍品

    /// 点击历史拍品触发
    private void onRecvAuctionHistoryClick(int id, object param)
    {
        if (base.gameObject.activeInHierarchy == false)
            return;

        AuctionItem item = param as AuctionItem;
        this.historyWindow.show(item);
    }
    #endregion

    #region btnClick

    ///点击button,选择显示真实商品或者虚拟商品
    private void onBtnCheckClick()
    {
        // Flipping the checkmark flips the filter. The table is then redrawn from the data already
        // held, with no new request.
        this.checkMark.SetActive(!this.isOnlyReal);
        this.tableShow();
    }
    #endregion
}
