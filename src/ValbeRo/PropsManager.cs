/*
 * Loads props data as a chain of callbacks. ReqProps clears DataProps and asks for common
 * dictionary entry 1020. Its callback parses three comma-separated ID lists into DataProps,
 * requests compound info for the torpedo IDs and asks ItemsManager about a combined ID list. The
 * second callback creates one PropsInfo per returned item, with its backpack count. The other
 * public methods each build and send one request object.
 */
using System.Collections.Generic;
using UnityEngine;
using FishStructs;
using QWData;
using DaldaDor;

namespace ValbeRo
{
	public class PropsManager : MonoManagerBase<PropsManager, IPropsManager>, IPropsManager
	{
		private List<uint> _propsIdList = new List<uint>();

		public void ReqProps()
		{
			_propsIdList.Clear();
			// Clearing here also resets EquipBarbetteType and the lazy caches in DataProps, so
			// every reload starts from empty lists before the callbacks append.
			DataModule<DataProps>.instance.clear();
			ManagerBase<DictCommenManager, IDictCommenManager>.instance.getDictCommen(1020u, OnGetJaDictCommen);
		}

		private void ParsingProps(string strGunList, string strTorpedoList, string strGameTorpedoList)
		{
			List<uint> itemTypeIds = GetItemTypeIds(strGunList);
			DataModule<DataProps>.instance.GunIdList.AddRange(itemTypeIds);
			itemTypeIds = GetItemTypeIds(strTorpedoList);
			DataModule<DataProps>.instance.TorpedoIdList.AddRange(itemTypeIds);
			itemTypeIds = GetItemTypeIds(strGameTorpedoList);
			DataModule<DataProps>.instance.GameTorpedoIdList.AddRange(itemTypeIds);
			// Passes the live TorpedoIdList, which was filled two lines above.
			ReqItemCompoundInfo(DataModule<DataProps>.instance.TorpedoIdList);
			// Three fixed IDs go first, then the guns and torpedoes. Game torpedo IDs are stored
			// but are not part of this request.
			_propsIdList.Add(8000002u);
			_propsIdList.Add(8000001u);
			_propsIdList.Add(4000004u);
			_propsIdList.AddRange(DataModule<DataProps>.instance.GunIdList);
			_propsIdList.AddRange(DataModule<DataProps>.instance.TorpedoIdList);
			ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemsFromServer(_propsIdList, OnGetBackpackItemsFromServer);
		}

		private void ReqItemCompoundInfo(List<uint> list)
		{
			ReqItemCompoundInfo reqItemCompoundInfo = new ReqItemCompoundInfo();
			reqItemCompoundInfo.Request(list);
		}

		/// <summary>
		/// Splits on commas and keeps only entries that parse as a non-zero uint. For example,
		/// "101, 0,x,202" yields [101, 202]: uint.TryParse accepts the surrounding spaces, rejects
		/// "x", and the 0 is filtered out. str must be non-null for Split.
		/// </summary>
		private List<uint> GetItemTypeIds(string str)
		{
			List<uint> list = new List<uint>();
			string[] array = str.Split(',');
			string[] array2 = array;
			string[] array3 = array2;
			foreach (string text in array3)
			{
				uint num = 0u;
				bool flag = uint.TryParse(text, out num);
				if (flag && num > 0)
				{
					list.Add(num);
				}
			}
			return list;
		}

		public void ReqItemWear(PropsType propsType, EquipOperateType operateType)
		{
			ReqItemWear reqItemWear = new ReqItemWear();
			reqItemWear.Request(propsType, operateType);
		}

		public void ReqItemCompound(PropsType propsType, PropsType targetPropsType, uint count)
		{
			ReqItemCompoundV1 reqItemCompoundV = new ReqItemCompoundV1();
			reqItemCompoundV.Request(propsType, targetPropsType, count);
		}

		public void SellProps(uint itemTypeId, uint count)
		{
			ReqUseProps reqUseProps = new ReqUseProps();
			reqUseProps.Request(itemTypeId, count);
		}

		public void SendTorpedo(uint itemTypeId, List<uint> fishList)
		{
			ReqSendTorpedo reqSendTorpedo = new ReqSendTorpedo();
			reqSendTorpedo.Request(itemTypeId, fishList);
		}

		public void ReqPresentCondition()
		{
			ReqPresentCond reqPresentCond = new ReqPresentCond();
			reqPresentCond.Request();
		}

		public void ReqUserInfo(uint uin)
		{
			ReqUserInfo reqUserInfo = new ReqUserInfo();
			reqUserInfo.Request(uin);
		}

		/// <summary>
		/// Sends a single-entry list whose id is the numeric PropsType and whose num is the count.
		/// ReqPresentProps builds the same list and adds the target user and password.
		/// </summary>
		public void ReqPresentPropsCheck(uint torpedoCount, PropsType propsType)
		{
			List<PresentInfo> list = new List<PresentInfo>();
			PresentInfo presentInfo = new PresentInfo();
			presentInfo.id = (uint)propsType;
			presentInfo.num = torpedoCount;
			list.Add(presentInfo);
			ReqPresentBarbetteCheck reqPresentBarbetteCheck = new ReqPresentBarbetteCheck();
			reqPresentBarbetteCheck.Request(list, PresentType.Type_Props);
		}

		public void ReqPresentProps(uint targetUin, uint torpedoCount, PropsType propsType, string pwd)
		{
			List<PresentInfo> list = new List<PresentInfo>();
			PresentInfo presentInfo = new PresentInfo();
			presentInfo.id = (uint)propsType;
			presentInfo.num = torpedoCount;
			list.Add(presentInfo);
			ReqPresentBarbette reqPresentBarbette = new ReqPresentBarbette();
			reqPresentBarbette.Request(targetUin, list, PresentType.Type_Props, pwd);
		}


		public void ReqPresentRecord(PresentRecodeType type)
		{
			ReqPresentRecord reqPresentRecord = new ReqPresentRecord();
			reqPresentRecord.Request(type);
		}

		private void OnGetJaDictCommen(FishStructs.COMMON_INFO data)
		{
			// A null reply ends the chain and leaves DataProps as ReqProps cleared it, with no ID
			// lists or PropsInfo entries.
			if (data == null)
			{
				return;
			}
			ParsingProps(data.param1, data.param2, data.param3);
		}

		/// <summary>
		/// Appends to PropsInfoList, which only the clear in ReqProps empties. PropsCount is
		/// correct only if DataBackpack was filled first, as SetBackpackInfoList does before
		/// calling ReqProps.
		/// </summary>
		private static void OnGetBackpackItemsFromServer(List<BackpackItemInfo> items)
		{
			foreach (BackpackItemInfo current in items)
			{
				PropsInfo propsInfo = new PropsInfo();
				propsInfo.buyPropsPrice = current.buyPrice;
				propsInfo.sellPropsPrice = current.sellPrice;
				propsInfo.buyCurrencyType = current.buyCurrencyType;
				propsInfo.giveMinCount = current.minPresentNum;
				propsInfo.propsName = current.itemName;
				propsInfo.propsIcon = current.pngUrl;
				propsInfo.lifeCycle = current.lifeCycle;
				propsInfo.desc = current.itemDesc;
				propsInfo.propsType = GlobalTool.getEnumValue((int)current.itemTypeId, PropsType.TYPE_UNKNOWN);
				propsInfo.PropsCount = DataModule<DataBackpack>.instance.GetBackpackCountById(current.itemId);
				DataModule<DataProps>.instance.PropsInfoList.Add(propsInfo);
			}
		}
	}
}
