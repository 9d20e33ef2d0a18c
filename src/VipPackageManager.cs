/*
 * Coordinates package data: it sends the query and purchase requests, sorts both lists from a
 * query reply, copies them into DataVipPackage and raises recvVipPackageInfo. A purchase reply
 * starts a new query, so the stored lists are refreshed along that same path.
 */
using System.Collections.Generic;
using FishStructs;
using QWData;
using ValbeRo;
using DaldaDor;

public class VipPackageManager : MonoManagerBase<VipPackageManager, IVipPackageManager>, IVipPackageManager
{
	public enum SHOW_ACTIVITY
	{
		UnShow = 0,
		Show = 1
	}

	#region Ctor

	public VipPackageManager()
	{
	}

	#endregion

	#region Public Functions

	public void SendVipPackageInfoReq()
	{
		ReqVipPackage packet = ReqmsgBase.getNewItem<ReqVipPackage>();
		packet.req();
	}

	public void OnRecvVipPackageInfo(List<DiscountGift> giftList, List<DiscountGift> nextLevelGiftList,
		uint showActivityFlag)
	{
		// Sorts by pos, then by price: when CompareTo gives -1, 0 or 1, the doubled pos term
		// outweighs price, e.g. pos 1 vs 2 with price 50 vs 10 gives -2 + 1 = -1.
		giftList.Sort((x, y) => x.pos.CompareTo(y.pos) * 2 + x.price.CompareTo(y.price));
		nextLevelGiftList.Sort((x, y) => x.pos.CompareTo(y.pos) * 2 + x.price.CompareTo(y.price));

		DataVipPackage.instance.GiftList = SwitchDataType(giftList);
		DataVipPackage.instance.NextLevelGiftList = SwitchDataType(nextLevelGiftList);
		// Only a flag of exactly 1 turns the activity on; any other value gives false.
		DataVipPackage.instance.isShowActivity = showActivityFlag == (uint) SHOW_ACTIVITY.Show ? true : false;

		ValbeRo.EventSystem.sendEvent((System.Enum) Event_UI.recvVipPackageInfo);
	}

	public void SendBuyVipPackageReq(uint rechargeID)
	{
		ReqBuyVipPackage packet = ReqmsgBase.getNewItem<ReqBuyVipPackage>();
		packet.req(rechargeID);
	}

	public void OnRecvBuyVipPackageRsp()
	{
		SendVipPackageInfoReq();
	}

	#endregion

	#region Private Functions

	/// <summary>
	/// Copies each DiscountGift field by field into a new VipPackageInfo, keeping the sorted order;
	/// an empty input gives an empty list.
	/// </summary>
	private List<VipPackageInfo> SwitchDataType(List<DiscountGift> giftList)
	{
		int giftListCount = giftList.Count;

		List<VipPackageInfo> retList = new List<VipPackageInfo>();

		for (int i = 0; i < giftListCount; i++)
		{
			VipPackageInfo vipPackage = new VipPackageInfo();
			vipPackage.recharge_id = giftList[i].recharge_id;
			vipPackage.price = giftList[i].price;
			vipPackage.num = giftList[i].num;
			vipPackage.reward = giftList[i].reward;
			vipPackage.addreward = giftList[i].addreward;
			vipPackage.pos = giftList[i].pos;

			retList.Add(vipPackage);
		}

		return retList;
	}

	#endregion
}
