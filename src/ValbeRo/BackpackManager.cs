/*
 * Copies the server's package list into BackpackInfo entries in DataBackpack and then starts a
 * props reload. On init it also requests the exchange quota info.
 */
using System.Collections.Generic;
using QWData;
using DaldaDor;
namespace ValbeRo
{
	public class BackpackManager : MonoManagerBase<BackpackManager, IBackpackManager>, IBackpackManager
	{
		public override void init()
		{
			base.init();
			ReqDictQuotaInfo();
		}

		private void ReqDictQuotaInfo()
		{
			ReqDictQuotaInfo reqDictQuotaInfo = new ReqDictQuotaInfo();
			reqDictQuotaInfo.Request(DictQuotaInfoType.Type_Exchange);
		}

		/// <summary>
		/// Clears and then refills the backpack list before calling ReqProps, because the props
		/// reload reads item counts from DataBackpack by itemId. The item name comes from the
		/// package's reverse3 field.
		/// </summary>
		public void SetBackpackInfoList(List<FishStructs.PackageInfo> packageInfoList)
		{
			DataModule<DataBackpack>.instance.BackpackInfoList.Clear();
			for (int i = 0; i < packageInfoList.Count; i++)
			{
				FishStructs.PackageInfo packageInfo = packageInfoList[i];
				BackpackInfo backpackInfo = new BackpackInfo();
				backpackInfo.itemId = packageInfo.itemId;
				backpackInfo.itemTypeId = packageInfo.itemTypeId;
				backpackInfo.itemNum = packageInfo.num;
				backpackInfo.itemClass = GlobalTool.getEnumValue((int)packageInfo.itemClass, ItemClass.Unknow);
				backpackInfo.itemUrl = packageInfo.url;
				backpackInfo.itemName = packageInfo.reverse3;
				DataModule<DataBackpack>.instance.BackpackInfoList.Add(backpackInfo);
			}
			MonoManagerBase<PropsManager, IPropsManager>.instance.ReqProps();
		}

		public void ReqBackpackList()
		{
			ReqBackpackList reqBackpackList = ReqmsgBase.getNewItem<ReqBackpackList>();
			reqBackpackList.Request();
		}
	}
}
