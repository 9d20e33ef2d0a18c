/*
 * Turns a reward id into reward entries and opens RewardWindow to show them. showReward asks
 * RewardManager for the reward with iv as the callback; iv rebuilds RewardList, which RewardWindow
 * reads through getRewardList when it shows.
 */
using System.Collections.Generic;
using UnityEngine;
using QWData;
using System;

namespace ValbeRo
{
    //奖励
    public class RewardWindowManager : MonoManagerBase<RewardWindowManager, IRewardWindowManager>, IRewardWindowManager
    {
        /// <summary>
        /// One list is reused across rewards, so its contents are replaced on each callback.
        /// </summary>
        List<RewardItemData> RewardList = new List<RewardItemData>();

        /// <summary>
        /// 显示奖励
        /// </summary>
        /// <param name="rewardId">奖励ID</param>
        public void showReward(uint rewardId)
        {
            ManagerBase<RewardManager, IRewardManager>.instance.getReward(rewardId, iv);
        }

        /// <summary>
        /// 获取奖励列表
        /// </summary>
        /// <returns></returns>
        public List<RewardItemData> getRewardList()
        {
            return RewardList;
        }

        private void iv(RewardData data)
        {
            // Cleared first so entries from an earlier reward are not shown again.
            RewardList.Clear();

            // Only the first nonzero of gold, diamond and ticket, in that order, becomes an entry,
            // e.g. gold 0, diamond 20, ticket 5 gives one Diamond entry of 20.
            if (data.gold != 0)
            {
                RewardItemData rewardData = new RewardItemData();
                rewardData.Type = ITEM_TYPE.Gold;
                rewardData.Number = (uint)data.gold;
                RewardList.Add(rewardData);
            }
            else if (data.diamond != 0)
            {
                RewardItemData rewardData = new RewardItemData();
                rewardData.Type = ITEM_TYPE.Diamond;
                rewardData.Number = (uint)data.diamond;
                RewardList.Add(rewardData);
            }
            else if (data.ticket != 0)
            {
                RewardItemData rewardData = new RewardItemData();
                rewardData.Type = ITEM_TYPE.Ticket;
                rewardData.Number = (uint)data.ticket;
                RewardList.Add(rewardData);
            }
            else if (data.items != null)
            {
                RewardItemData rewardData = new RewardItemData();
                rewardData.Type = ITEM_TYPE.Property;
                uint id = (uint)data.rewardItem.data;
                // The Property entry gets its icon name from the fetched item info and is added
                // only when this callback runs.
                ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(id, (info) =>
                {
                    rewardData.Type = ITEM_TYPE.Property;
                    rewardData.pngUrl = info.pngUrl;
                    rewardData.Number = (uint)data.rewardItem.amount;
                    RewardList.Add(rewardData);
                });
            }
            // The window is opened after the list has been filled for the gold, diamond and ticket
            // cases.
            WindowManager.AddSubWindow<RewardWindow>();
        }
    }
}
