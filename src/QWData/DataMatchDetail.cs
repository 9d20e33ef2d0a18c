/*
 * Holds the state of the match detail view. This is the current room, the player ranking that
 * RecvMatchDetailRank fills, and the reward tiers by rank range that getReward searches.
 */
using System.Collections.Generic;

namespace QWData
{
    /// <summary>
    /// 比赛详情数据
    /// </summary>
    public class DataMatchDetail : DataModule<DataMatchDetail>
    {
        /// <summary>
        /// Null until a room is chosen. MatchDetailManager and RecvMatchDetailRank do nothing while
        /// it is null.
        /// </summary>
        MatchRoomData _roomData;        //房间数据
        MatchRankData _rankData;        //玩家的排名数据
        public List<MatchDetailRewardData> matchDetailRankDataList = new List<MatchDetailRewardData>();     //比赛详情排名奖励数据-点击比赛详情里的比赛后里的排行榜按钮处理方法

        /// <summary>
        /// 比赛房间数据集合
        /// </summary>
        public MatchRoomData roomData
        {
            get 
            {
                return _roomData;
            }
            set 
            {
                _roomData = value;
            }
        }

        /// <summary>
        /// 比赛排名数据集合
        /// </summary>
        public MatchRankData rankData
        {
            get 
            { 
                return _rankData;
            }
            set 
            {
                _rankData = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void init()
        {
            base.init();
            // Created in init because RecvMatchDetailRank reads rankList without checking for
            // null.
            rankData = new MatchRankData();
        }

        /// <summary>
        /// 增加比赛名称数据列表-点击比赛详情里的比赛名称里的排行榜按钮处理方法
        /// </summary>
        public List<MatchDetailRewardData> addMatchDetailRankData(List<ValbeRo.RewardData> rewardDataList)
        {
            // Replaces the tiers rather than appending, and returns this same list instance, so
            // callers share it with the field.
            matchDetailRankDataList.Clear();
            foreach (var rewardData in rewardDataList)
            {
                MatchDetailRewardData matchDeteilRewardData = new MatchDetailRewardData(rewardData);
                matchDetailRankDataList.Add(matchDeteilRewardData);
            }
            return matchDetailRankDataList;
        }

        /// <summary>
        /// 获取排名奖励-比赛详情奖励排行榜使用
        /// </summary>
        public string getReward(int rank)
        {
            MatchDetailRewardData target = null;

            // Returns the first matching entry in list order. For example, with tiers 1–1, 2–5 and
            // 6 to -1, rank 3 matches the second tier. Rank 10 fails the first two checks on tier
            // three but matches its rankTo of -1. A -1 tier placed earlier in the list would
            // capture ranks meant for later tiers.
            foreach (var item in matchDetailRankDataList)
            {
                if (rank == item.rankFrom)
                {
                    target = item;
                    break;
                }
                if (rank == item.rankTo)
                {
                    target = item;
                    break;
                }
                if (rank >= item.rankFrom && rank <= item.rankTo)
                {
                    target = item;
                    break;
                }
                if (item.rankTo == -1)
                {
                    target = item;
                    break;
                }
            }

            if (target != null)
                return target.reward;

            // An empty list or no matching tier yields an empty string.
            return string.Empty;
        }
    }

    public partial class MatchDetailRewardData
    {
        public int rankFrom;    //起始排名
        public int rankTo;      //结束排名
        public string rankText; //排名名次
        public string reward;   //奖励
    }
}
