/*
 * Fills one row of the past-auction history list from an AuctionItem. onAwake caches the row's
 * child Image and Text components by path, and init stores the item. show writes the item's fields
 * into those components, some through localized format strings, and attaches a press tip carrying
 * the item description to the touch area. init must run with a non-null item before show, because
 * show reads data without a check.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using QWData;

public class AuctionWindowHistoryPublishCell : AuctionWindowCellBase
{

    private Image icon;
    private Text number;
    private Text title;
    private Text total;
    private Text mine;
    private Text winnerName;
    private Text winnerCount;
    private Text time;
    AuctionItem data;

    protected override void onAwake()
    {
        base.onAwake();
        icon = UITools.findChild<Image>(_transform, "bg/Icon/Icon");
        number = UITools.findChild<Text>(_transform, "bg/Stage");
        title = UITools.findChild<Text>(_transform, "bg/PrizeName");
        total = UITools.findChild<Text>(_transform, "bg/Totaltext");
        mine = UITools.findChild<Text>(_transform, "bg/Intext");
        winnerName = UITools.findChild<Text>(_transform, "bg/GainerName");
        winnerCount = UITools.findChild<Text>(_transform, "bg/Intext1");
        time = UITools.findChild<Text>(_transform, "bg/Time");
    }

    public override void init(object data)
    {
        // A null argument leaves the previously stored item in place, while a non-AuctionItem
        // argument sets data to null through the as cast.
        if (data == null)
            return;
        this.data = data as AuctionItem;
    }

    public override void show()
    {
        ImageEx.SetCdnImage(icon, data.icon, true, true);
        number.text = string.Format(LanguageManager.getValue(171128005), data.number);
        title.text = string.Format("{0}", data.title);
        total.text = string.Format(LanguageManager.getValue(171128006), data.total);
        winnerName.text = string.Format("{0}", data.winnerName);
        winnerCount.text = string.Format("{0}", data.winnerCount);
        // HH gives a 24-hour clock, so an afternoon hour such as 2 PM shows as 14.
        time.text = string.Format(LanguageManager.getValue(171128016), data.time.ToString("yyyy-MM-dd HH:mm:ss"));
        mine.text = string.Format("{0}", data.mine);
        TipsManager.instance.CreatePressTipCustom(data.desc, _transform.FindChild("bg/Touch"));
    }
}
