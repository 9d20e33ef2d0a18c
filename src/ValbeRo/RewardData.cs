/*
 * Turns reward definitions from the local config table or from a server response into one shape: a
 * ranking list, raw item strings and currency amounts, plus a display list built by
 * makeRewardItems. Each constructor fills the raw fields, creates an empty rewardItems and then
 * calls makeRewardItems. That call appends to rewardItems and needs items to be non-null.
 * RewardItem.data holds the Currency.getCurrency result for currency rewards and a uint item id
 * for item rewards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LanvoVex;
namespace ValbeRo
{
	public class RewardData
	{
		/// <summary>
		/// 奖励类型
		/// </summary>
		public enum RewardType
		{
			Unknown = 0,		// 未知,道具
			Diamond,			// 钻石
			Coin,				// 金币
			Ticket,				// 奖券
			Trumpet,			// 小喇叭
			Item,				// 详细物品
		}

		public class RewardItem
		{
			public RewardType type;
			public int amount;
			public object data;
		}

		public int ID;
		public int roomID;		// 排位赛房间ID
		public List<int> rank;	// 排位赛排名
		public List<string> items;
		public int ticket;
		public int gold;
		public int diamond;
		public List<RewardItem> rewardItems;
		public RewardItem rewardItem;		// 表格中配置的奖励物品的显示
		
		/// <summary>
		/// Example: "3;1;2" gives [3,1,2], and null or "" gives an empty list. A trailing ';'
		/// leaves an empty entry, which int.Parse rejects with a FormatException.
		/// </summary>
		public List<int> getRewardRankList(string rankings){
			List<int> list = new List<int> ();
			if (string.IsNullOrEmpty (rankings)) {
				return list;
			}
			string[] data = rankings.Split (';');
			for (int i = 0; i < data.Length; i++) {
				list.Add(int.Parse(data[i]));
			}
			return list;
		}

		/// <summary>
		/// Entries stay raw strings such as "1001:5" and are only parsed in makeRewardItems.
		/// </summary>
		public List<string> getRewardItemList(string item_sets){
			List<string> list = new List<string> ();
			if (string.IsNullOrEmpty (item_sets)) {
				return list;
			}
			string[] data = item_sets.Split (';');
			for (int i = 0; i < data.Length; i++) {
				list.Add(data[i]);
			}
			return list;
		}

		private void makeRewardItems(){
			RewardItem item;
			RewardItem item1;
			RewardItem item2;
			// Entries are added in a fixed order: diamonds, coins, tickets, then items. A zero or
			// negative amount adds no entry.
			if (diamond > 0) {
				item = new RewardItem();
				item.type = RewardType.Diamond;
				item.data = Currency.getCurrency(1);
				item.amount = diamond;
				rewardItems.Add(item);
			}
			if(gold > 0){
				item1 = new RewardItem();
				item1.type = RewardType.Coin;
				item1.data = Currency.getCurrency(2);
				item1.amount = gold;
				rewardItems.Add(item1);
			}
			if(ticket>0){
				item2 = new RewardItem();
				item2.type = RewardType.Ticket;
				item2.data = Currency.getCurrency(3);
				item2.amount = ticket;
				rewardItems.Add(item2);
			}
			foreach (string data in items) {
				RewardItem r = new RewardItem();
				string[] itemdata = data.Split(':');
				// Example: "1001:5" becomes an Item with data 1001u and amount 5. "1001" or
				// "1001:5:2" is skipped, while a non-numeric part throws in Parse.
				if(itemdata.Length != 2)
					continue;
				uint itemid = uint.Parse(itemdata[0]);
				int amount = int.Parse(itemdata[1]);
				r.type = RewardType.Item;
				r.data = itemid;
				r.amount = amount;
				rewardItems.Add(r);
			}
			// Because of the add order, a reward holding diamonds and coins shows diamonds. An
			// empty reward gets a blank item (type Unknown, amount 0), so rewardItem is never null
			// after construction.
			if(rewardItems.Count>0)
			{
				rewardItem = rewardItems[0];
			}
			else
			{
				rewardItem = new RewardItem();
			}
		}

		/// <summary>
		/// ID is not set here and stays 0. RewardManager caches these objects under the id it was
		/// asked for.
		/// </summary>
		public RewardData(tDictReward item){

			roomID = item.ROOM_ID;
			rank = getRewardRankList (item.RANKINGS);
			items = getRewardItemList (item.ITEM_SETS);
			gold = item.COIN_NUM;
			diamond = item.DIAMOND_NUM;
			ticket = item.TICKET_NUM;

			rewardItems = new List<RewardItem> ();

			makeRewardItems ();
		}

		public RewardData(FishStructs.DictReward item){
			ID = (int)item.reward_id;
			roomID = (int)item.room_id;
			rank = getRewardRankList (item.rankings);
			// Server rewards carry no item list, so only currencies appear here.
			items = new List<string> ();
			gold = (int)item.coin_num;
			diamond = (int)item.diamond_num;
			ticket = (int)item.ticket_num;
			rewardItems = new List<RewardItem> ();
			makeRewardItems ();
		}

		/// <summary>
		/// A copy with its own lists, so changing the copy leaves the cached entry as it was.
		/// </summary>
		public RewardData(RewardData item){
			ID = item.ID;
			roomID = item.roomID;
			rank = new List<int> (item.rank);
			items = new List<string> (item.items);
			gold = item.gold;
			diamond = item.diamond;
			ticket = item.ticket;
			// The display list is rebuilt from the copied amounts, so its RewardItem objects are
			// new and not shared with the source.
			rewardItems = new List<RewardItem> ();
			makeRewardItems ();
		}
	}
}
