/*
 * Reward contract in which the getters deliver results through RewardFunc or RewardListFunc
 * callbacks and onRecvReward feeds in a list by id. GetReward returns a result directly, with its
 * anti-addiction flag off by default.
 */
using FishStructs;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo {
    public delegate void RewardFunc(RewardData data);
    public delegate void RewardListFunc(List<RewardData> list);
    public partial interface IRewardManager {
        void getReward(uint id, RewardFunc func);
        /// <summary>
        /// Takes a string id, unlike the uint ids the other members use.
        /// </summary>
        void getRewardList(string id, RewardListFunc func);

        void onRecvReward(uint id, List<RewardData> list);
        RewardData GetReward(uint id, bool isCaculateAntiAddiction = false);
    }
}
