/*
 * Caches points-race reward data and turns it into display rows. GetAllRoomRewardList fetches the
 * reward lists of several rooms into a map keyed by reward ID and requests names for the items
 * those rewards list first. GetCurRewardList fetches one room's rewards, converts them into
 * rank-sorted PointsRaceReward rows and broadcasts them as RecvPointsRaceRewardList.
 * TransformRankList maps rank entries to PointsRaceRankCellData and labels each prize from the
 * cached rewards and item names.
 */
using System.Collections.Generic;
using ValbeRo;

namespace QWData
{
	public class DataPointsRace : DataModule<DataPointsRace>
	{
		/// <summary>
		/// Filled only by onAllRoomRewardListFunc, keyed by each reward's ID, and read by
		/// GetPriceByRewardId.
		/// </summary>
		private Dictionary<uint, RewardData> _dictAllRoomRewardList = new Dictionary<uint, RewardData>();

		private Dictionary<uint, string> _itemNameList = new Dictionary<uint, string>();

		/// <summary>
		/// Item ids already requested in onAllRoomRewardListFunc, so no item is asked for twice
		/// there.
		/// </summary>
		private List<uint> _itemListReqed = new List<uint>();

		/// <summary>
		/// Rooms whose rewards have arrived. An entry is added only when a response comes back, so
		/// a room that was requested but not yet answered is not skipped.
		/// </summary>
		private List<int> _roomIdList = new List<int>();

		public void GetAllRoomRewardList(List<uint> rewardRoomIds)
		{
			int count = rewardRoomIds.Count;
			for (int i = 0; i < count; i++)
			{
				if (!_roomIdList.Contains((int)rewardRoomIds[i]))
				{
					RewardManager.instance.getRewardList(rewardRoomIds[i].ToString(), onAllRoomRewardListFunc);
				}
			}
		}

		private void onAllRoomRewardListFunc(List<RewardData> data)
		{
			int count = data.Count;
			for (int i = 0; i < count; i++)
			{
				_dictAllRoomRewardList[(uint)data[i].ID] = data[i];
				_roomIdList.Add(data[i].roomID);
				// An items entry has the form id:count; the string 0 is treated as no item.
				if (data[i].items.Count > 0 && data[i].items[0] != "0")
				{
					string[] array = data[i].items[0].Split(':');
					uint num = uint.Parse(array[0]);
					if (!_itemListReqed.Contains(num))
					{
						ItemsManager.instance.GetBackpackItemFromServer(num, OnRecvItemInfo);
						_itemListReqed.Add(num);
					}
				}
			}
		}

		private void OnRecvItemInfo(BackpackItemInfo info)
		{
			_itemNameList[info.itemTypeId] = info.itemName;
		}

		public void GetCurRewardList(uint roomID)
		{
			RewardManager.instance.getRewardList(roomID.ToString(), onRewardListFunc);
		}

		private void onRewardListFunc(List<RewardData> data)
		{
			List<PointsRaceReward> data2 = TransformRewardList(data);
			EventSystem.sendEvent(Event_UI.RecvPointsRaceRewardList, data2);
		}

		private List<PointsRaceReward> TransformRewardList(List<RewardData> rewardList)
		{
			List<PointsRaceReward> list = new List<PointsRaceReward>();
			int count = rewardList.Count;
			int num = 0;
			while (num < count)
			{
				PointsRaceReward pointsRaceReward = new PointsRaceReward();
				// Only the first value of rank is used, so a row with rank [4, 10] sorts as 4.
				int rank = rewardList[num].rank[0];
				pointsRaceReward.rank = rank;
				pointsRaceReward.reward = GetPriceName(rewardList[num]);
				list.Add(pointsRaceReward);
				num++;
			}
			// Sorts by rank in ascending order, so rows with ranks 3, 1, 2 come out as 1, 2, 3.
			list.Sort((PointsRaceReward x, PointsRaceReward y) => x.rank.CompareTo(y.rank));
			return list;
		}

		private string GetPriceName(RewardData rewardDict)
		{
			// Only the first non-zero prize type sets the label, checked in order: item, then
			// ticket, then gold, then diamond. For items[0] = 1001:5 with the name cached, the
			// label is name*5.
			if (rewardDict.items.Count > 0 && rewardDict.items[0] != "0")
			{
				string[] array = rewardDict.items[0].Split(':');
				uint num = uint.Parse(array[0]);
				string s = array[1];
				int item = int.Parse(s);
				if (_itemNameList.ContainsKey(num))
				{
					return _itemNameList[num] + "*" + item;
				}
				// An item whose name is not cached returns an empty label now and requests the
				// name, so a later call can label it.
				ItemsManager.instance.GetBackpackItemFromServer(num, OnRecvItemInfo);
				return string.Empty;
			}
			if (rewardDict.ticket != 0)
			{
				return rewardDict.ticket + LanguageManager.getValue(121030);
			}
			if (rewardDict.gold != 0)
			{
				return rewardDict.gold + LanguageManager.getValue(150220);
			}
			if (rewardDict.diamond != 0)
			{
				return rewardDict.diamond + LanguageManager.getValue(150109);
			}
			return string.Empty;
		}

		public List<PointsRaceRankCellData> TransformRankList(List<FishStructs.NewRankInfoVip> data)
		{
			int count = data.Count;
			List<PointsRaceRankCellData> list = new List<PointsRaceRankCellData>();
			for (int i = 0; i < count; i++)
			{
				PointsRaceRankCellData pointsRaceRankCellData = new PointsRaceRankCellData();
				pointsRaceRankCellData.rank = data[i].rank;
				pointsRaceRankCellData.score = data[i].score;
				pointsRaceRankCellData.userName = data[i].nick;
				// Each entry's vip value is used as the reward ID; an unknown ID gives an empty
				// prize name.
				pointsRaceRankCellData.priceName = GetPriceByRewardId(data[i].vip);
				list.Add(pointsRaceRankCellData);
			}
			return list;
		}

		private string GetPriceByRewardId(uint rewardID)
		{
			string text = string.Empty;
			if (_dictAllRoomRewardList.ContainsKey(rewardID))
			{
				RewardData rewardData = _dictAllRoomRewardList[rewardID];
				text = GetPriceName(rewardData);
			}
			return text;
		}
	}
}
