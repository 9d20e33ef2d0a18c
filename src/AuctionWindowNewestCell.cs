/*
 * Renders one newest-auction cell. init stores the item. show fills in the number, price, title
 * and icon, then shows either a countdown or the published result depending on status, and
 * attaches a press tip with the description. While the item is counting down, onUpdate recomputes
 * the remaining seconds every frame from the time the item was received, and requests the list
 * again once that value drops below zero. An update event for the same item id and number reloads
 * the item from the data module and redraws the cell. The history button broadcasts the item for
 * the parent window to handle.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using System;

/// <summary>
/// 最新拍卖条目
/// </summary>
public class AuctionWindowNewestCell : AuctionWindowCellBase
{

    #region 变量

    //拍品图标
    private Image icon;

    //拍品编号
    private Text number;

    //拍品名字
    private Text title;

    //拍品价格
    private Text total;

    //本期结果
    private GameObject publishObj;

    //幸运星
    private Text winner;

    private Text winnerCount;

    //时间
    private Text time;

    //倒计时
    private GameObject countDownObj;

    //倒计时载体
    private Text countDown;

    //历史详情按钮
    private QWButton btnHistory;

    //拍品信息
    private AuctionItem data;

    #endregion



    #region 初始化

    protected override void onAwake()
    {
        base.onAwake();
        number = UITools.findChild<Text>(_transform, "bg/Stage", false);
        title = UITools.findChild<Text>(_transform, "bg/PrizeName", false);
        publishObj = transform.FindChild("bg/Publish").gameObject;
        total = UITools.findChild<Text>(_transform, "bg/Totaltext", false);
        icon = UITools.findChild<Image>(_transform, "bg/Icon/Icon", false);
        winner = UITools.findChild<Text>(_transform, "bg/Publish/GainerName", false);
        winnerCount = UITools.findChild<Text>(_transform, "bg/Publish/Intext", false);
        time = UITools.findChild<Text>(_transform, "bg/Publish/Time", false);
        countDownObj = transform.FindChild("bg/CountDown").gameObject;
        countDown = UITools.findChild<Text>(_transform, "bg/CountDown/Text", false);

        btnHistory = UITools.findChild<QWButton>(_transform, "bg/Button", false);
        btnHistory.onClickFunc = onBtnHistoryClick;

        register(Event_UI.recvAuctionItemsUpdate, onRecvAuctionItemsUpdate);
    }

    #endregion

    #region init

    public override void init(object data)
    {
        // A null argument leaves the previously stored item in place.
        if (data == null)
            return;
        this.data = data as AuctionItem;
    }

    #endregion

    #region show显示

    public override void show()
    {
        number.text = string.Format(LanguageManager.getValue(171128005), data.number);
        total.text = string.Format(LanguageManager.getValue(171128006), data.total);
        title.text = string.Format("{0}", data.title);

        ImageEx.SetCdnImage(icon, data.icon);

        // Both panels are hidden first, so a cell last drawn with another status does not keep the
        // other panel visible. Only the panel matching the current status is turned back on.
        publishObj.SetActive(false);
        countDownObj.SetActive(false);

        AuctionItemStatusType type = data.status;

        switch (type)
        {
            case AuctionItemStatusType.CountDown:
                {
                    countDownObj.SetActive(true);

                    // Remaining seconds are countDown minus the whole seconds elapsed since
                    // recvTime, floored at zero. For example, countDown 150 received 30.4 s ago
                    // gives 150 - 30 = 120, which is shown as 2 minutes and 0 seconds.
                    var interval = DateTime.Now - data.recvTime;
                    var count = data.countDown - (int)interval.TotalSeconds;
                    count = Mathf.Max(count, 0);
                    countDown.text = string.Format(LanguageManager.getValue(171128008), count / 60, count % 60);
                }
                break;
            case AuctionItemStatusType.Publish:
            // Every status other than CountDown, Publish included, shows the result panel.
            default:
                {
                    publishObj.SetActive(true);

                    winner.text = string.Format("{0}", data.winnerName);
                    winnerCount.text = string.Format("{0}", data.winnerCount);
                    time.text = string.Format(LanguageManager.getValue(171128016), data.time.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The history button is hidden when the item is itself a history entry.
                    btnHistory.gameObject.SetActive(!(data.type == AuctionItemType.History));
                }
                break;
        }

        ValbeRo.ManagerBase<TipsManager, ITipsManager>.instance.CreatePressTipCustom(data.desc, this._transform.FindChild("bg/Touch"));
    }
    #endregion

    #region update更新

    protected override void onUpdate()
    {
        base.onUpdate();

        if (data == null)
            return;
        if (data.status != AuctionItemStatusType.CountDown)
            return;

        var interval = DateTime.Now - data.recvTime;
        var count = data.countDown - (int)interval.TotalSeconds;

        // Unlike show, there is no floor here. A refresh for this item's type is requested on
        // every update while the stored item is still in CountDown with a negative count.
        if (count < 0)
        {
            QWData.DataModule<QWData.DataAuction>.instance.reqAuctionItems(data.type);
            return;
        }

        countDown.text = string.Format(LanguageManager.getValue(171128008), count / 60, count % 60);
    }
    #endregion

    #region btnClick

    ///历史按钮触发
    private void onBtnHistoryClick()
    {
        EventSystem.sendEvent(Event_UI.recvAuctionHistoryClick, data);
    }
    #endregion

    #region 收到同步的消息

    /// 收到最新拍卖列表更新
    private void onRecvAuctionItemsUpdate(int id, object param)
    {
        if (base.gameObject.activeInHierarchy == false)
        {
            return;
        }

        AuctionItem item = param as AuctionItem;
        if (item == null)
        {
            return;
        }

        // Only a cell holding the same item id and the same number reacts to the broadcast; every
        // other cell returns early.
        if (data == null || data.itemId != item.itemId)
        {
            return;
        }

        if (data.number != item.number)
            return;

        // The stored item is replaced by the module's current copy, looked up by id, number and
        // type. If no copy is found, the cell is not redrawn.
        data = DataModule<DataAuction>.instance.getAuctionItem(data.itemId, data.number, data.type);

        if (data == null)
        {
            return;
        }

        show();
    }

    #endregion
}
