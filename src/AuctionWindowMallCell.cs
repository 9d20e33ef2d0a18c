/*
 * Shows one mall auction item as a clickable card with a progress slider. init stores the item,
 * and both show and the item-update event refresh the card. The item's name and icon arrive
 * asynchronously from ItemsManager. Clicking sends the stored item on recvAuctionItemClick, which
 * the mall list handles to open the detail panel.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using QWData;


public class AuctionWindowMallCell : AuctionWindowCellBase
{
    Text title;
    Image icon;
    Slider slider;
    Text sliderText;
    QWButton button;

    AuctionItem data;

    protected override void onAwake()
    {
        title = UITools.findChild<Text>(_transform, "IndianaShop/ItemName");
        icon = UITools.findChild<Image>(_transform, "IndianaShop/ItemIcon/ItemIcon");
        slider = UITools.findChild<Slider>(_transform, "IndianaShop/Slider");
        sliderText = UITools.findChild<Text>(_transform, "IndianaShop/Slider/Text");
        button = UITools.findChild<QWButton>(_transform, "IndianaShop");
        button.onClickFunc = buttonDidClick;
        register(Event_UI.recvAuctionItemsUpdate, onRecvAuctionItemsUpdate);
    }

    public override void init(object data)
    {
        this.data = data as AuctionItem;
    }

    void onRecvAuctionItemsUpdate(int id, object param)
    {
        if (!gameObject.activeInHierarchy)
            return;
        var d = param as AuctionItem;
        if (d != null)
        {
            // An update applies only when both its itemId and its number match this cell's item;
            // the cell then reloads the current record from DataAuction by itemId, number and
            // type.
            if (data.itemId == d.itemId && data.number == d.number)
            {
                data = DataAuction.instance.getAuctionItem(data.itemId, data.number, data.type);
                if (data != null)
                    updateCell();
            }
        }
    }

    public override void show()
    {
        updateCell();
    }

    private void buttonDidClick()
    {
        EventSystem.sendEvent(Event_UI.recvAuctionItemClick, data);
    }

    void updateCell()
    {
        if (data == null)
            return;
        slider.value = data.sliderValue;
        // A full slider (value 1) replaces the item's own slider text with a fixed localized
        // label.
        if (slider.value == 1)
        {
            sliderText.text = LanguageManager.getValue(171211000);
        }
        else
        {
            sliderText.text = data.sliderText;
        }
        ItemsManager.instance.GetBackpackItemFromServer(data.itemId, item =>
        {
            // Unity objects compare equal to null once destroyed, so these checks skip the update
            // if the cell is gone before the callback runs.
            if (title != null)
                title.text = item.itemName;
            if (icon != null)
                ImageEx.SetCdnImage(icon, item.pngUrl, true, true);
        });
    }
}
