/*
 * Caches item info by item type id and passes server replies on to the callbacks waiting for them.
 * Single-item lookups answer from the cache, or else queue a one-shot callback for that type and
 * send a batch query; SetBackpackItems stores the reply and fires those callbacks along with the
 * single batch callback. Item count queries keep a separate callback list per type, which is fired
 * and dropped when the count event arrives. init must run before replies can reach the event
 * handlers.
 */
using System.Collections.Generic;

namespace ValbeRo
{
	public class ItemsManager : ManagerBase<ItemsManager, IItemsManager>, IItemsManager
	{
		// key: itemTypeId
		private Dictionary<uint, BackpackItemInfo> _newItemDict = new Dictionary<uint, BackpackItemInfo>();
		// 一次性回调。收到协议后即删除。
		private Dictionary<uint, OnRecNewItemInfoFunc> _newFuncsDict = new Dictionary<uint, OnRecNewItemInfoFunc>();
		// 只能单次回调
		private OnRecNewIteminfosFunc _batchQueryCallback;

		/// <summary>
		/// 最新数量
		/// </summary>
		private Dictionary<uint, OnRecItemCountFunc> _getCountFuncsDict = new Dictionary<uint, OnRecItemCountFunc>();

		public override void init()
		{
			base.init();
			EventSystem.register(Event_Commen.recvBackpackItemInfo, onRecvBackpackItemInfo);
			EventSystem.register(Event_Commen.recvBackpackItemCount, onRecvBackpackItemCount);
		}

		public override void clear()
		{
			_newItemDict.Clear();
			_newFuncsDict.Clear();
			_getCountFuncsDict.Clear();
		}

		#region 查询相关

		/// <summary>
		/// 从服务器获取最新的背包单个道具数据（有可能回调非常久，所以买完商品后应关闭生成的界面）
		/// </summary>
		public void GetBackpackItemFromServer(uint itemTypeId, OnRecNewItemInfoFunc func = null)
		{
			// A cached entry is returned at once, with no server call.
			if (_newItemDict.ContainsKey(itemTypeId))
			{
				BackpackItemInfo info = _newItemDict[itemTypeId];
				func?.Invoke(info);
			}
			else
			{
				if (!_newFuncsDict.ContainsKey(itemTypeId))
				{
					_newFuncsDict[itemTypeId] = func;
				}
				else
				{
					// Callbacks for a type that is already waiting are chained, so every caller
					// gets the same reply; a request is still sent on each call.
					_newFuncsDict[itemTypeId] += func;
				}
				var list = new List<uint>();
				list.Add(itemTypeId);
				// This goes through the batch path, which sets the batch callback to null and so
				// drops any batch callback still waiting.
				GetBackpackItemsFromServer(list);
			}
		}

		/// <summary>
		/// 从服务器获取最新的背包道具数据（有可能回调非常久，所以买完商品后应关闭生成的界面）
		/// </summary>
		public void GetBackpackItemsFromServer(List<uint> itemTypeIds, OnRecNewIteminfosFunc func = null)
		{
			// Only one batch callback is kept, so a later call overwrites an earlier one that is
			// still waiting.
			_batchQueryCallback = func;
			var req = new DaldaDor.ReqQueryItemInfoBatch();
			req.Request(itemTypeIds);
		}

		public void SetBackpackItems(List<BackpackItemInfo> items)
		{
			foreach (var item in items)
			{
				_newItemDict[item.itemTypeId] = item;
			}
			// 单个
			if (items.Count == 1 && _newFuncsDict.ContainsKey(items[0].itemTypeId))
			{
				OnRecNewItemInfoFunc func = _newFuncsDict[items[0].itemTypeId];
				func?.Invoke(items[0]);
				_newFuncsDict.Remove(items[0].itemTypeId);
			}
			// The batch callback gets every reply, whatever its size, and is then cleared so it
			// runs once.
			if (_batchQueryCallback != null)
			{
				_batchQueryCallback(items);
				_batchQueryCallback = null;
			}
		}

		public void AddBackpackItemInfo(BackpackItemInfo item, bool replace = false)
		{
			if (item.IsNullOrDestroyed())
			{
				return;
			}
			if (_newItemDict.ContainsKey(item.itemTypeId))
			{
				if (replace)
				{
					_newItemDict[item.itemTypeId] = item;
				}
				else
				{
					// Without replace, an existing entry is kept and any waiting callbacks are not
					// fired.
					return;
				}
			}
			else
			{

				_newItemDict[item.itemTypeId] = item;
			}
			if (_newFuncsDict.ContainsKey(item.itemTypeId))
			{
				OnRecNewItemInfoFunc func = _newFuncsDict[item.itemTypeId];
				if (func != null) func(item);
				_newFuncsDict.Remove(item.itemTypeId);
			}

		}


		public void GetBackpackGoodsItemFromServer(uint itemTypeId, OnRecNewItemInfoFunc func = null)
		{
			if (_newItemDict.ContainsKey(itemTypeId))
			{
				var info = _newItemDict[itemTypeId];
				func?.Invoke(info);
			}
			else
			{

				if (!_newFuncsDict.ContainsKey(itemTypeId))
				{
					_newFuncsDict[itemTypeId] = func;
				}
				else
				{
					_newFuncsDict[itemTypeId] += func;
				}
				// Goods info is requested through MysteryShopManager with the id as a string; the
				// queued callback fires when AddBackpackItemInfo later gets that type.
				MysteryShopManager.instance.ReqGoodsDescription(itemTypeId.ToString());
			}
		}



		private void onRecvBackpackItemInfo(int id, object parm)
		{
			// Only an exact BackpackItemInfo is accepted, and it always replaces any cached entry.
			if (parm.GetType() != typeof(BackpackItemInfo)) return;
			AddBackpackItemInfo(parm as BackpackItemInfo, true);
		}
		#endregion

		#region 道具数量变更
		/// <summary>
		/// 从服务器查询单个道具数量
		/// </summary>
		public void GetBackpackItemCountFromServer(uint itemTypeId, OnRecItemCountFunc func)
		{
			if (!_getCountFuncsDict.ContainsKey(itemTypeId))
			{
				_getCountFuncsDict[itemTypeId] = func;
			}
			else
			{

				// Each call sends its own request, and the first reply for the type fires and
				// removes the whole chain.
				_getCountFuncsDict[itemTypeId] += func;
			}
			var req = new DaldaDor.ReqBackpackItemCount();
			req.Send(itemTypeId);
		}


		private void onRecvBackpackItemCount(int id, object parm)
		{
			if (parm.GetType() != typeof(BackpackItemCountInfo)) return;

			var cnt = parm as BackpackItemCountInfo;
			// A count with no waiting callback is ignored.
			if (!_getCountFuncsDict.ContainsKey(cnt.itemTypeId)) return;
			OnRecItemCountFunc func = _getCountFuncsDict[cnt.itemTypeId];
			if (func != null)
			{
				func(cnt.itemCount);
			}
			_getCountFuncsDict.Remove(cnt.itemTypeId);
		}
		#endregion

	}
}
