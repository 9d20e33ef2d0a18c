/*
 * Draws one auction item as a table row: init stores the item, show fills the texts, icon and
 * status panels, and the base class's once-a-second onUpdate ticks the countdown. When
 * recvAuctionItemsUpdate names the same item and round, the cell fetches the current copy from
 * DataAuction and redraws. The append button sends its item out as recvAuctionBtnAppendClick.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class AuctionWindowHistoryCell : AuctionWindowCellBase
{
    private Image icon;
    private Text number;
    private Text title;
    private Text total;
    private Text mine;
    private Text probability;
    private GameObject onGoing;
    private Text remaining;
    private Slider slider;
    private QWButton btnAppend;
    private GameObject countDown;
    private Text countDownText;

    /// <summary>
    /// Item currently shown; it stays null until init receives an AuctionItem, and onUpdate does
    /// nothing while it is null.
    /// </summary>
    private AuctionItem data;

    protected override void onAwake()
    {
        base.onAwake();

        icon = UITools.findChild<Image>(_transform, "bg/Icon/Icon", false);
        number = UITools.findChild<Text>(_transform, "bg/Stage", false);
        title = UITools.findChild<Text>(_transform, "bg/PrizeName", false);
        total = UITools.findChild<Text>(_transform, "bg/Totaltext", false);
        mine = UITools.findChild<Text>(_transform, "bg/Intext", false);
        probability = UITools.findChild<Text>(_transform, "bg/Lucky", false);
        onGoing = _transform.FindChild("bg/OnGoing").gameObject;
        remaining = UITools.findChild<Text>(_transform, "bg/OnGoing/SurplusText", false);
        slider = UITools.findChild<Slider>(_transform, "bg/OnGoing/Slider", false);
        btnAppend = UITools.findChild<QWButton>(_transform, "bg/OnGoing/ButtonAdditional", false);
        btnAppend.onClickFunc = onBtnAppendClick;

        countDown = _transform.FindChild("bg/CountDown").gameObject;
        countDownText = UITools.findChild<Text>(_transform, "bg/CountDown/text", false);

        register(Event_UI.recvAuctionItemsUpdate, onRecvAuctionItemsUpdate);
    }

    public override void init(object data)
    {
        // A null argument leaves the previous item in place.
        if (data == null) return;

        this.data = data as AuctionItem;
    }

    public override void show()
    {
        number.text = string.Format(LanguageManager.getValue(171128005), data.number);
        total.text = string.Format(LanguageManager.getValue(171128006), data.total);
        title.text = string.Format("{0}", data.title);
        mine.text = string.Format("{0}", data.mine);
        icon.SetCdnImage(data.icon, true, true);
        probability.text = string.Format(LanguageManager.getValue(171128007), data.getProbability());

        // Both status panels are hidden first, so a reused cell shows only the panel for the
        // current status; any other status shows neither.
        onGoing.SetActive(false);
        this.countDown.SetActive(false);

        var status = data.status;

        if (status == AuctionItemStatusType.OnGoing)
        {
            onGoing.SetActive(true);
            slider.value = data.sliderValue;
            // Remaining count is total minus current, e.g. total 100 and current 37 gives 63.
            remaining.text = string.Format(LanguageManager.getValue(171128009), data.total - data.current);
        }
        else if (status == AuctionItemStatusType.CountDown)
        {
            this.countDown.SetActive(true);

            var timeSpan = System.DateTime.Now - data.recvTime;
            // Seconds left are the item's countDown minus whole seconds since recvTime, clamped at
            // zero and shown as minutes and seconds: countDown 150 received 20 s ago gives 130,
            // shown as 2 and 10.
            var countDown = data.countDown - (int)timeSpan.TotalSeconds;

            countDown = Mathf.Max(countDown, 0);

            countDownText.text = string.Format(LanguageManager.getValue(171128008), countDown / 60, countDown % 60);
        }

        TipsManager.instance.CreatePressTipCustom(data.desc, _transform.FindChild("bg/Touch"));
    }

    protected override void onUpdate()
    {
        base.onUpdate();

        if (data == null) return;

        if (data.status == AuctionItemStatusType.CountDown)
        {
            var timeSpan = System.DateTime.Now - data.recvTime;
            var countDown = data.countDown - (int)timeSpan.TotalSeconds;

            // Once the time has run out, the text keeps its last value and the list for this
            // item's type is requested again, on every tick until data is replaced.
            if (countDown >= 0)
            {
                countDownText.text = string.Format(LanguageManager.getValue(171128008), countDown / 60, countDown % 60);
            }
            else
            {
                DataModule<DataAuction>.instance.reqAuctionItems(data.type);
            }
        }
    }

    private void onBtnAppendClick()
    {
        EventSystem.sendEvent(Event_UI.recvAuctionBtnAppendClick, data);
    }

    private void onRecvAuctionItemsUpdate(int id, object param)
    {
        if (gameObject.activeInHierarchy)
        {
            var v = param as AuctionItem;

            if (v == null)
            {
                return;
            }

            // Only an update for the same itemId and number is applied, and the redraw uses the
            // copy looked up in DataAuction rather than the event payload.
            if (data.itemId != v.itemId)
            {
                return;
            }

            if (data.number != v.number)
            {
                return;
            }

            var fresh = DataModule<DataAuction>.instance.getAuctionItem(data.itemId, data.number, data.type);

            if (fresh == null)
            {
                return;
            }

            data = fresh;
            show();
        }
    }

}
