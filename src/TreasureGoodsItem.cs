/*
 * Shows one chest reward from its reward id. Init asks RewardManager for the reward data, and the
 * callback fills in the amount, name and icon. Non-item rewards are read as Currency, while item
 * rewards trigger a second lookup in ItemsManager that fills the fields when it answers. Icon
 * paths containing "http" load from the CDN; other paths load from the Atlas/Shop/Shop atlas.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValbeRo;

public class TreasureGoodsItem : QWMonoBehaviour
{
    private Image icon;
    private QWText _count;
    private QWText _nameQwText;
    uint vecRewardInfo;

    protected override void onAwake()
    {
        base.onAwake();
        icon = UITools.findChild<Image>(_transform, "Icon", false);
        _count = UITools.findChild<QWText>(_transform, "count", false);
        _nameQwText = UITools.findChild<QWText>(_transform, "name", false);
    }

    public void Init(uint data)
    {
       

        vecRewardInfo = data;
        
        ManagerBase<RewardManager, IRewardManager>.instance.getReward(vecRewardInfo,onRecvReward );
    }

    private void onRecvReward(ValbeRo.RewardData rewardData)
    {
        // A null reward, or one without rewardItem, leaves every field unchanged.
        if (rewardData ==null )
        {
            return;
        }
       
        if (rewardData.rewardItem !=null)
        {
            // Every type other than Item is treated as a currency whose data is a Currency object;
            // an Item reward carries its uint item id in data instead.
            if (rewardData.rewardItem.type !=  RewardData.RewardType.Item)
            {
                var currency = rewardData.rewardItem.data as Currency;
                _count.text = GlobalTool.formateMoney(rewardData.rewardItem.amount, GlobalTool.FormateMoneyType.TypeFloatW);
                _nameQwText.text = currency.name;
                if (icon == null)
                {
                    return;
                }
                if (currency.resImage.Contains("http"))
                {
                    ImageEx.SetCdnImage(icon, currency.resImage);
                    return;
                }
                string resName = string.Empty;
                // The three known currency icon keys map to sprite names in the shop atlas; any
                // other key leaves resName empty.
                switch (currency.resImage)
                {
                    case "Icon_Gold":
                        resName = "gold5";
                        break;
                    case "Icon_Lottery":
                        resName = "Lottery";
                        break;
                    case "Icon_Diamonds":
                        resName = "money1";
                        break;
                    default:
                        break;
                }
                ImageEx.setPic(icon, "Atlas/Shop/Shop", resName);
                return;
            }
            uint itemid = (uint) rewardData.rewardItem.data;
            // The lambda reads the amount from the captured rewardData, so count and name are set
            // only once the backpack lookup answers.
            ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(itemid, (ValbeRo.BackpackItemInfo info) =>
            {
                _count.text = GlobalTool.formateMoney(rewardData.rewardItem.amount, GlobalTool.FormateMoneyType.TypeFloatW);
                _nameQwText.text = info.itemName;
                // Without an image path only the count and name are updated, and the icon keeps
                // whatever it showed before.
                if (StringTools.IsNullOrEmpty(info.pngUrl))
                {
                    return;
                }
                if (icon == null)
                {
                    return;
                }
                if (info.pngUrl.Contains("http"))
                {
                    ImageEx.SetCdnImage(icon, info.pngUrl);
                    return;
                }
                ImageEx.setPic(icon, "Atlas/Shop/Shop", info.pngUrl);
            });
        } 
    }
}
