/*
 * Configures a broadcast manager for mall messages: a 12-second tween, a capacity of 1, pooled
 * items placed under the mask, and messages read for BroadcastType.Mall.
 */
using UnityEngine;

using ValbeRo;
using QWData;

public class MysteryShopBroadcastMgr : BaseBroadcastMgr {
	

	protected override void onAwake()
	{
		tweenTime = 12f;
		capacity = 1;

	}

	protected override BroadcastItem getItem()
	{
		GameObject go = null;
		BroadcastItem item = null;
		
		go = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject ("UIItem/BroadcastItem", 20);
		go.SetActive (true);
		UITools.addChild (_mask.transform, go);
		
		item = go.GetComponent<BroadcastItemMall> ();
		
		if (item == null) {
			
			item = go.AddComponent<BroadcastItemMall> ();
		}	
		
		return item;
	}


	protected override string getMsg(){

		return DataModule<DataBroadcast>.instance.getData (BroadcastType.Mall);
	}
}
