/*
 * Holds client-side auction lot state. AuctionItem turns three server message kinds (lot info,
 * share notifications and publish results) into one view model, and DataAuction caches lists of
 * them per list type and per item history, forwarding each request to a sender. The
 * share-notification constructor looks up the same item and round in the cached Mall list for its
 * total, so that list must be stored first. Title, icon, description and isReal are set only when
 * the callback given to GetBackpackItemFromServer runs. onLogin empties every cache.
 */
using FishStructs;
using ValbeRo;
using DaldaDor;
using System;
using System.Collections.Generic;

namespace QWData {

	public class AuctionItem {
		public uint itemId;
		public uint number;
		public AuctionItemType type;
		public int index;

		public string title;
		public string icon;
		public string desc;

		/// <summary>
		/// total is the lot's share count, max the per-user share cap, current the shares taken so
		/// far and mine the user's own shares.
		/// </summary>
		public int total;
		public int max;
		public CurrencyType currencyType;
		public int price;
		public int current;
		public int mine;
		public AuctionItemStatusType status;
		public string winnerName;
		public int winnerCount;
		public DateTime time;
		public bool isWinner;
		public int countDown;
		public DateTime recvTime;
		public float sliderValue;
		public string sliderText;
		public bool isReal;

		/// <summary>
		/// Each constructor keeps the lot's index, item, round and countdown, anchors the countdown
		/// at recvTime, then fills the rest through the matching init.
		/// </summary>
		public AuctionItem(AuctionItemInfo info) {
			index = (int)info.index;
			// Status is set here because init(AuctionItemInfo) does not touch it.
			status = (AuctionItemStatusType)(int)info.status;
			countDown = (int)info.countDown;
			recvTime = DateTime.Now;
			init(info);
		}
		public AuctionItem(AuctionShareNotify data) {
			index = (int)data.index;
			itemId = data.itemId;
			number = data.periods;
			countDown = (int)data.countDown;
			recvTime = DateTime.Now;
			// The lot's total comes from its AuctionItemInfo of the mall list.
			AuctionItem lot = DataModule<DataAuction>.instance.getAuctionItem(itemId, number, AuctionItemType.Mall);
			// If no matching mall lot is cached, total stays 0 when init computes the slider from
			// it.
			if (lot != null) total = lot.total;
			init(data);
		}
		public AuctionItem(AuctionPublishInfo data) {
			index = (int)data.index;
			itemId = data.itemId;
			number = data.periods;
			total = (int)data.totalShare;
			// A published lot still counting down to its draw shows the countdown, otherwise the
			// result.
			status = data.countDown > 0 ? AuctionItemStatusType.CountDown : AuctionItemStatusType.Publish;
			countDown = (int)data.countDown;
			recvTime = DateTime.Now;
			init(data);
		}
		public string getProbability() {
			// mine 5 of total 200 gives 2.5 before it is formatted to 3 digits and suffixed with a
			// percent sign.
			return string.Format("{0}%", GlobalTool.decimalFormatter(mine * 100f / total, 3));
		}

		public int count(int count) {
			// Clamps to the range 0 to available(): asking for 10 with 4 available gives 4, and a
			// negative request gives 0. Max comes after Min, so a negative available() also yields
			// 0.
			count = UnityEngine.Mathf.Min(count, available());
			count = UnityEngine.Mathf.Max(count, 0);
			return count;
		}
		public bool check(int count) {
			// Unlike count(), this only compares the request with available() and does not clamp
			// it.
			return count <= available();
		}
		public int available() {
			// Takes the least of the shares the user can afford, the user's remaining allowance
			// and the lot's remaining shares. Affordable 7, max 5 with mine 2 gives 3, and total
			// 100 with current 98 gives 2, so the result is 2.
			var result = UnityEngine.Mathf.Min(availableMoney(), max - mine);
			result = UnityEngine.Mathf.Min(result, total - current);
			return result;
		}
		public int availableMoney() {
			int money = 0;
			switch (currencyType) {
				case CurrencyType.Ticket:
					money = (int)DataModule<DataUser>.instance.lottery; break;
				case CurrencyType.Coin:
					money = (int)DataModule<DataUser>.instance.coin; break;
				case CurrencyType.Money:
					money = (int)DataModule<DataUser>.instance.diamond; break;
				case CurrencyType.Trumpet:
					money = (int)DataModule<DataUser>.instance.trumpetCount;break;
				default:break;
			}
			// Integer division floors: 250 coins at price 100 buy 2 shares. A zero price returns 0
			// rather than dividing.
			if(price != 0) {
				return money / price;
			}
			return 0;
		}
		public string getCurrencyString() {
			string result = null;
			switch (currencyType) {
				case CurrencyType.Coin:
					result = LanguageManager.getValue(122008); break;
				case CurrencyType.Money:
					result = LanguageManager.getValue(122009); break;
				case CurrencyType.Trumpet:
					result = "喇叭"; break;
				case CurrencyType.Ticket:
					result = LanguageManager.getValue(130045); break;
				// An unlisted currency yields an empty string.
				default: result = ""; break;
			}
			return result;
		}

		public void init(AuctionShareNotify data) {
			status = (AuctionItemStatusType)(int)data.status;
			current = (int)data.currentShare;
			// Uses the total taken from the cached mall lot, since the notification carries no
			// total.
			sliderValue = (float)data.currentShare / (float)total;
			sliderText = string.Format("{0}/{1}", data.currentShare, total);
			mine = (int)data.userShare;
			ItemsManager.instance.GetBackpackItemFromServer(itemId, (BackpackItemInfo item) => {
				title = item.itemName;
				icon = item.pngUrl;
				desc = item.itemDesc;
				isReal = item.itemClass == ItemClass.Entity;
			});
		}

		public void init(AuctionPublishInfo data) {
			winnerName = data.winnerName;
			long timestamp;
			// publishTime is parsed as a Unix timestamp string. If it fails to parse, time keeps
			// its default value.
			if (long.TryParse(data.publishTime, out timestamp)) {
				time = GlobalTool.UnixTimestampToDateTime(timestamp);
			}
			isWinner = data.bWin == 1;
			// For a published lot, current is set to the full share total.
			current = (int)data.totalShare;
			mine = (int)data.userShare;
			winnerCount = (int)data.winnerShare;
			ItemsManager.instance.GetBackpackItemFromServer(itemId, (BackpackItemInfo item) => {
				title = item.itemName;
				icon = item.pngUrl;
				desc = item.itemDesc;
				isReal = item.itemClass == ItemClass.Entity;
			});
		}
		/// <summary>
		/// Leaves index, status and countDown alone, because the constructor sets them.
		/// </summary>
		public void init(AuctionItemInfo info) {
			itemId = info.itemId;
			number = info.periods;
			currencyType = (CurrencyType)(int)info.currencyType;
			price = (int)info.price;
			total = (int)info.totalShare;
			current = (int)info.currentShare;
			sliderValue = (float)info.currentShare / (float)info.totalShare;
			sliderText = string.Format("{0}/{1}", info.currentShare, info.totalShare);
			mine = (int)info.userShare;
			max = (int)info.singleShare;
			ItemsManager.instance.GetBackpackItemFromServer(itemId, (BackpackItemInfo item) => {
				title = item.itemName;
				icon = item.pngUrl;
				desc = item.itemDesc;
				isReal = item.itemClass == ItemClass.Entity;
			});
		}
	}
	public class UserAddrInfo {
		public string phone;
		public string code;
		public string name;
		public string addr;
	}
	public class DataAuction : DataModule<DataAuction> {
		/// <summary>
		/// Cached lots per list type. The lists are created lazily by getTypeList.
		/// </summary>
		private Dictionary<AuctionItemType, List<AuctionItem>> auctionItemsDict = new Dictionary<AuctionItemType, List<AuctionItem>>();
		/// <summary>
		/// History lots keyed by item id.
		/// </summary>
		private Dictionary<uint, List<AuctionItem>> historyDict = new Dictionary<uint, List<AuctionItem>>();
		public UserAddrInfo addrInfo;
		public string helpContent;
		public override void onLogin() {
			base.onLogin();
			addrInfo = new UserAddrInfo();
			auctionItemsDict.Clear();
			historyDict.Clear();
			helpContent = string.Empty;
		}

		// 请求拍卖数据
		public void reqAuctionItems(AuctionItemType type) {
			if (type == AuctionItemType.Mall) {
				ReqAuctionItems.sendReq();
			} else if (type == AuctionItemType.OnGoing) {
				ReqAuctionOnGoing.sendReq();
			} else if (type == AuctionItemType.Newest) {
				ReqAuctionNewest.sendReq();
			}
		}

		public void reqAcutionPublishItems(AuctionItemType type, int index) {
			// Publish requests go out only for Mine or the enum value 0. Other types send nothing.
			if (type == AuctionItemType.Mine || (int)type == 0) {
				ReqAuctionPublish.sendReq(type, (uint)index);
			}
		}

		public void reqAuctionHistory(uint itemdId) {
			ReqAuctionHistory.sendReq(itemdId);
		}

		public void reqAuctionExchange(uint itemId, uint num, int count) {
			ReqAuctionExchange.sendReq(itemId, num, count);
		}
		public void reqAuctionStopSync() {
			ReqAuctionStopSync.sendReq();
		}
		public void reqUserInfo() {
			ReqAuctionUserInfo.sendReq();
		}
		public void reqHelpContent() {
			ReqAuctionHelpContent.sendReq();
		}
		public void reqSubInfo(string phone, string name, string code, string addr) {
			ReqAuctionSubmitUserInfo.sendReq(phone, name, code, addr);
		}
		private List<AuctionItem> getTypeList(AuctionItemType type) {
			// On first access an empty list is created and registered, so the getters never return
			// null. They hand out the cached instance itself, so changes a caller makes to it
			// change the cache.
			List<AuctionItem> list = new List<AuctionItem>();
			if (auctionItemsDict.ContainsKey(type)) {
				list = auctionItemsDict[type];
			} else {
				auctionItemsDict[type] = list;
			}
			return list;
		}

		public void addAuctionItem(AuctionItem item, AuctionItemType type) {
			var list = getTypeList(type);
			list.Add(item);
		}
		public AuctionItem getAuctionItem(uint itemId, uint num, AuctionItemType type) {
			var list = getTypeList(type);
			// Returns the first lot with this item id and round, or null if there is none.
			return list.Find((item) => {
				return (item.itemId == itemId && item.number == num);
			});
		}
		public List<AuctionItem> getAuctionItems(AuctionItemType type) {
			List<AuctionItem> list = getTypeList(type);
			return list;
		}
		public void itemsClear(AuctionItemType type) {
			var list = getTypeList(type);
			list.Clear();
		}

		public List<AuctionItem> getAuctionHistory(uint itemId) {
			var list = new List<AuctionItem>();
			// A missing or null entry gives a fresh empty list that is not stored.
			if (historyDict.ContainsKey(itemId)) {
				list = historyDict[itemId];
				if (list != null) {
					return list;
				}
			}
			return list;
		}
		public void addAuctionHistory(uint itemId, List<AuctionItem> list) {
			// Replaces any earlier history for the item and keeps the caller's list instance.
			historyDict[itemId] = list;
		}
	}
}
