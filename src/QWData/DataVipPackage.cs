/*
 * Holds the current and next-level package lists and the activity flag, which VipPackageManager
 * fills, and finds packages by price.
 */
using System.Collections.Generic;
using UnityEngine;

namespace QWData
{
	public class DataVipPackage : DataModule<DataVipPackage>
	{

		private List<VipPackageInfo> _giftList;
		private List<VipPackageInfo> _nextLevelGiftList;
		public bool isShowActivity;

		public List<VipPackageInfo> GiftList
		{
			get { return _giftList; }
			set { _giftList = value; }
		}

		public List<VipPackageInfo> NextLevelGiftList
		{
			get { return _nextLevelGiftList; }
			set { _nextLevelGiftList = value; }
		}

		/// <summary>
		/// Scans the list in order and returns the first package with a matching price, or null;
		/// GiftList must already be set.
		/// </summary>
		public VipPackageInfo GetVipPackage(int price)
		{
			int giftListCount = _giftList.Count;
			for (int i = 0; i < giftListCount; i++)
			{
				if (_giftList[i].price == price)
				{
					return _giftList[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Works like GetVipPackage, but over the next-level list.
		/// </summary>
		public VipPackageInfo GetNextLevelVipPackage(int price)
		{
			int giftListCount = _nextLevelGiftList.Count;
			for (int i = 0; i < giftListCount; i++)
			{
				if (_nextLevelGiftList[i].price == price)
					return _nextLevelGiftList[i];
			}

			return null;
		}
	}
}
