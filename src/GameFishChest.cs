/*
 * When an item is caught, an item effect flies from the chest to the catcher's gun point before
 * base handling runs; catching itself is unchanged.
 */
using UnityEngine;
using QWData;

public class GameFishChest : GameFish
{
	public override void onCatch(uint uin, uint score, int gunLevel)
	{
		base.onCatch(uin, score, gunLevel);
	}

	public override void onItemCatched(uint uin, int itemTypeId, int num)
	{
		ISeatInfo seatInfo = GameController.getUserSeat(uin);
		if (seatInfo.IsNullOrDestroyed())
		{
			return;
		}
		GameController.getSceneMgr().GetItemEffectMgr.playEffect(this._transform.position, seatInfo.gunPoint, itemTypeId, num);
		base.onItemCatched(uin, itemTypeId, num);
	}
}
