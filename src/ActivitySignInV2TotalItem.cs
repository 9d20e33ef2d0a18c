/*
 * Shows one cumulative sign-in reward. onAwake caches the icon, label and Receive marker, so it
 * must run before setReward. setReward writes the day count, shows the marker, and asks the reward
 * manager for the reward data. The callback then sets the icon and press tip, directly for
 * currency rewards or, for item rewards, after a server lookup of the backpack item.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using System;
using QWData;

public class ActivitySignInV2TotalItem:QWMonoBehaviour {
	Image icon;
	Text label;
	GameObject obj;
	protected override void onAwake() {
		base.onAwake ();
		icon = UITools.findChild<Image> (_transform,"Icon",false);
		label = UITools.findChild<Text> (_transform,"Text",false);
		obj = _transform.FindChild ("Receive").gameObject;
	}
	public void setReward(FishStructs.SigninExtraRewardInfo info) {
		label.text = string.Format ("{0}天",info.day);
		// Any nonzero status shows the Receive marker; zero hides it.
		obj.SetActive(info.status!=0);
		ValbeRo.ManagerBase<RewardManager, IRewardManager>.instance.getReward (info.rewardId,onGetReward);
	}

	void onGetReward(RewardData rewardData) {
		if (rewardData == null) {
			return;
		}
		if (rewardData.rewardItem == null) {
			return;
		}
		// Every reward type other than Item is read as Currency data.
		if (rewardData.rewardItem.type != RewardData.RewardType.Item) {
			var currencyReward = rewardData.rewardItem.data as Currency;
			ImageEx.setPic (icon, currencyReward.atlas, currencyReward.resImage);
			ValbeRo.ManagerBase<TipsManager, ITipsManager>.instance.CreatePressTip (currencyReward.name + rewardData.rewardItem.amount, _transform);
			return;
		} 
		// For Item rewards, data is unboxed as the item id.
		uint itemId = (uint)rewardData.rewardItem.data;

		ValbeRo.ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer (itemId, (BackpackItemInfo itemInfo)=>{
			// The reply arrives later, and Unity's overloaded != treats a destroyed Image as null,
			// so nothing is drawn if the item is gone by then.
			if (icon != null) {
				// A pngUrl containing "http" is loaded from the CDN; otherwise it is used as a
				// sprite name in the shop atlas.
				if (itemInfo.pngUrl.Contains ("http")) {
					ImageEx.SetCdnImage (icon, itemInfo.pngUrl,true,true);
				} else {
					ImageEx.setPic (icon, "Atlas/Shop/Shop", itemInfo.pngUrl);
				}
				string name;
				int num = rewardData.rewardItem.amount;
				// The amount is appended only above 1: name "Pearl" with amount 3 gives "Pearl3",
				// while amount 1 gives "Pearl".
				if (num > 1) {
					name = itemInfo.itemName + num;
				} else {
					name = itemInfo.itemName;
				}
				ValbeRo.ManagerBase<TipsManager, ITipsManager>.instance.CreatePressTip (name, this._transform);
			}
		});
	}
}
