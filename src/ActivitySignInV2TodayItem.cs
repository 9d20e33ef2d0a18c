/*
 * Shows one wheel cell: a reward icon and label filled asynchronously from a reward id, plus a
 * flash object that the animator toggles to mark the cell as selected.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 转盘项
/// </summary>
public class ActivitySignInV2TodayItem : QWMonoBehaviour
{
	/// <summary>
	/// 图片
	/// </summary>
	private Image icon;
    /// <summary>
    /// 文字
    /// </summary>
    private Text label;
    /// <summary>
    /// 动画
    /// </summary>
    private GameObject objAnimator;

	/// <summary>
	/// 初始化
	/// </summary>
	protected override void onAwake()
	{
		base.onAwake();

		icon = _transform.findChild<Image>("Icon", false);
		label = _transform.findChild<Text>("QWText", false);
		objAnimator = _transform.FindChild("PrizeFlash").gameObject;
		// Cells start unlit until the animator lights one.
		setSelected(false);
	}

	/// <summary>
	/// 设置选中状态
	/// </summary>
	/// <param name="isSelected"></param>
	public void setSelected(bool isSelected)
	{
		objAnimator.SetActive(isSelected);
	}

	/// <summary>
	/// 设置物品
	/// </summary>
	/// <param name="id"></param>
	public void setReward(uint id)
	{
		ManagerBase<RewardManager, IRewardManager>.instance.getReward(id, (rewardData) =>
		{
			if (rewardData == null) return;
			if (rewardData.rewardItem != null)
			{
				if (rewardData.rewardItem.type == RewardData.RewardType.Item)
				{
					var itemId = (uint)rewardData.rewardItem.data;
					ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(itemId, info =>
					{
						// These checks stop the callback when a component is missing; Unity
						// objects also compare equal to null once destroyed.
						if (label == null) return;
						if (icon == null) return;
						// An amount of 1 or less shows just the name; an amount of 5 shows "5"
						// followed by the name.
						label.text = rewardData.rewardItem.amount <= 1 ? info.itemName : rewardData.rewardItem.amount + info.itemName;
						// Paths containing "http" load from the CDN; anything else is a sprite
						// name in the shop atlas.
						if (info.pngUrl.Contains("http"))
						{
							icon.SetCdnImage(info.pngUrl, true, true);
						}
						else
						{
							icon.setPic("Atlas/Shop/Shop", info.pngUrl);
						}
					});
				}
				else
				{
					// Any reward that is not an item is treated as a Currency, which supplies the
					// atlas, sprite and name.
					var currency = rewardData.rewardItem.data as Currency;
					ImageEx.setPic(icon, currency.atlas, currency.resImage);
					label.text = rewardData.rewardItem.amount + currency.name;
				}
			}
		});
	}
}
