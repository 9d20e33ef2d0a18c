/*
 * Shows one reward row: init stores a RewardItemData, then sets the icon from a sprite atlas
 * chosen by reward type and writes the amount into the number text. Both setters rely on the image
 * and text that onAwake finds among the row's children.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using DG.Tweening;

//奖励道具
public class RewardItem : UITableItemBase
{
    Image _iconImage;
    QWText _numberTxt;
    RewardItemData _rewardData;
    protected override void onAwake()
    {
        _iconImage = UITools.findChild<Image>(_transform, "IconImage");
        _numberTxt = UITools.findChild<QWText>(_transform, "Number");
    }

    public override void clear()
    {
    }

    public override void show()
    {
    }

    public override void init(object data)
    {
        // The entry is kept in _rewardData so both setters read the same data.
        _rewardData = data as RewardItemData;
        setRewardIcon();
        setNumber();
    }

    //显示奖励图片
    void setRewardIcon()
    {
        // Only Property rewards use their own pngUrl; the other types map to a fixed sprite.
        if (_rewardData.Type == ITEM_TYPE.Property)
        {
            // If setPic reports failure for the shop atlas, the same sprite name is tried in the
            // common atlas.
            if (!ImageEx.setPic(_iconImage, "Atlas/Shop/Shop", _rewardData.pngUrl))
            {
                ImageEx.setPic(_iconImage, "Atlas/Common/Common2", _rewardData.pngUrl);
            }
        }
        else if (_rewardData.Type == ITEM_TYPE.Gold)
        {
            ImageEx.setPic(_iconImage, "Atlas/Shop/Shop", "gold3");
        }
        else if (_rewardData.Type == ITEM_TYPE.Diamond)
        {
            ImageEx.setPic(_iconImage, "Atlas/Shop/Shop", "money1");
        }
        else if (_rewardData.Type == ITEM_TYPE.Ticket)
        {
            ImageEx.setPic(_iconImage, "Atlas/Common/Common2", "Icon_Lottery");
        }
    }

    //显示数量
    void setNumber() {
        // The unsigned count is shown as plain decimal, e.g. 500 becomes "500".
        _numberTxt.text = _rewardData.Number.ToString();
    }
}
