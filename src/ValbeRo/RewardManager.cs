/*
 * Serves reward data by numeric id or by string key, answering from caches where it can and
 * otherwise querying the game server. A numeric id checks _cache, then the local tDictReward
 * config, and only on a miss sends a type-0 request. A string key checks _cacheList and otherwise
 * sends a type-1 request. Each request takes the next _index as its reqId, stored in _reqIdDict
 * with the boxed id or key. When RecvReward delivers the reply, onRecvReward uses that entry's
 * runtime type to choose which cache and callbacks to update.
 */
using UnityEngine;
using System.Collections.Generic;
using ValbeRo;
using System;
using LanvoVex;
using DaldaDor;
namespace ValbeRo
{
    public class RewardManager : ManagerBase<RewardManager, IRewardManager>, IRewardManager
    {
        /// <summary>
        /// Holds callbacks waiting for a server answer, per reward id. Several waiters on one id
        /// are combined into one multicast delegate.
        /// </summary>
        Dictionary<uint, RewardFunc> _rewardFuncList = new Dictionary<uint, RewardFunc>();
        Dictionary<uint, RewardData> _cache = new Dictionary<uint, RewardData>();

        Dictionary<string, RewardListFunc> _rewardListFuncList = new Dictionary<string, RewardListFunc>();
        Dictionary<string, List<RewardData>> _cacheList = new Dictionary<string, List<RewardData>>();
        /// <summary>
        /// Maps each request id to the boxed uint reward id or the string key that was sent with
        /// it.
        /// </summary>
        Dictionary<uint, object> _reqIdDict = new Dictionary<uint, object>();

        /// <summary>
        /// Request counter, pre-incremented before each send, so the first request id after init is
        /// 1.
        /// </summary>
        uint _index;

        public override void init()
        {
            base.init();
            _index = 0;
        }

        /// <summary>
        /// A cached reward reaches func at once, during this call. Otherwise func runs later from
        /// onRecvReward. With a null func, even a cached reward triggers a server request.
        /// </summary>
        public void getReward(uint id, RewardFunc func)
        {
            RewardData data = getItemFromLocal(id);

            if (data != null && func != null)
            {
                func(data);
            }
            else
            {
                getItemFromSever(id, func);
            }
        }

        /// <summary>
        /// 从本地直接获取奖励数据，可选计算防沉迷收益
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
		public RewardData GetReward(uint id, bool isCaculateAntiAddiction = false)
		{
			RewardData data = this.getItemFromLocal(id);
			// Without the anti-addiction step the cached instance itself is returned, so any
			// change a caller makes shows up in later lookups. The copy below keeps the adjusted
			// gold out of the cache.
			if (isCaculateAntiAddiction)
			{
				var temp = data;
				if (temp != null)
				{
					var item = new RewardData(temp);
					item.gold = MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.CaculateAntiAddictionProfit(item.gold);
					return item;
				}
			}
			
			return data;
        }

        private RewardData getItemFromLocal(uint id)
        {
            RewardData data;
            if (_cache.ContainsKey(id) == false)
            {
                // A config miss is not cached, so every later call for that id queries DictManager
                // again.
                tDictReward reward = DictManager.instance.getConfigById<tDictReward>((Enum)tDictReward.ItemDefine.REWARD_ID, id);

                if (reward == null)
                {
                    data = null;
                }
                else
                {
                    data = new RewardData(reward);
                    _cache[id] = data;
                }
            }
            else
                data = _cache[id];
            return data;
        }
        private void getItemFromSever(uint rewardId, RewardFunc func = null)
        {

            if (_rewardFuncList.ContainsKey(rewardId))
            {
                // Example: getReward(5,a) and then getReward(5,b) before any reply leaves a+b
                // stored under 5 and sends two requests with reqIds 1 and 2. The first reply calls
                // a and b and removes the entry. The second reply still refreshes _cache but finds
                // no callback.
                _rewardFuncList[rewardId] += func;
            }
            else
            {
                _rewardFuncList[rewardId] = func;
            }

            DaldaDor.ReqReward p = new ReqReward();
            p.send(rewardId.ToString(), 0, ++_index);

            _reqIdDict[_index] = rewardId;

        }

        /// <summary>
        /// 收到请求
        /// </summary>
        /// <param name="list"></param>
        public void onRecvReward(uint id, List<RewardData> list)
        {
            // Replies whose reqId was never recorded are ignored.
            if (!_reqIdDict.ContainsKey(id))
                return;
            object idobj = _reqIdDict[id];
            if (idobj.GetType() == typeof(uint))
            {
                foreach (RewardData data in list)
                {
                    // The cache key comes from each returned reward's ID, not from the id that was
                    // requested. A server entry overwrites any config-built entry under the same
                    // key.
                    uint itemid = (uint)(data.ID);
                    _cache[itemid] = data;
                    if (_rewardFuncList.ContainsKey(itemid))
                    {
                        RewardFunc func = _rewardFuncList[itemid];
                        if (func != null)
                            func(data);

                        // Removing the entry makes each waiting callback fire at most once.
                        _rewardFuncList.Remove(itemid);
                    }
                }
            }
            else if (idobj.GetType() == typeof(string))
            {
                string reqId = idobj as string;
                if (_rewardListFuncList.ContainsKey(reqId))
                {
                    RewardListFunc func = _rewardListFuncList[reqId];
                    if (func != null)
                        func(list);

                    _rewardListFuncList.Remove(reqId);
                }
                // The list is cached under its key after the callbacks run, so later getRewardList
                // calls for that key are answered locally.
                _cacheList[reqId] = list;
            }
        }

        public void getRewardList(string id, RewardListFunc func)
        {
            List<RewardData> data = getItemFromLocal(id);

            if (data != null && func != null)
            {
                func(data);
            }
            else
            {
                getItemFromSever(id, func);
            }
        }

        private List<RewardData> getItemFromLocal(string id)
        {
            if (_cacheList.ContainsKey(id))
                return _cacheList[id];
            else
                return null;
        }

        private void getItemFromSever(string rewardId, RewardListFunc func = null)
        {
            if (_rewardListFuncList.ContainsKey(rewardId))
            {
                _rewardListFuncList[rewardId] += func;
            }
            else
            {
                _rewardListFuncList[rewardId] = func;
            }

            DaldaDor.ReqReward p = new ReqReward();
            // Type 1 sends the string key unchanged as the query list.
            p.send(rewardId, 1, ++_index);

            _reqIdDict[_index] = rewardId;
        }


    }

    public partial interface IRewardManager:IManager
    {
    }
}
