/*
 * Shows a reward by id and returns the held list of reward items.
 */
using System.Collections.Generic;
using QWData;

namespace ValbeRo
{
    /// <summary>
    /// 奖励界面缓存物品用于公告使用
    /// </summary>
    public interface IRewardWindowManager
    {
        void showReward(uint id);

        List<RewardItemData> getRewardList();
    }
}
