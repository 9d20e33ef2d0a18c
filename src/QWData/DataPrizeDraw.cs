/*
 * Holds the client state of a daily prize activity: the background url, a countdown and a list of
 * per-day prize entries. A server reply fills this state through setActivityInfo, and the UI then
 * reads the countdown text and picks which day page to show. Draw requests go out through the
 * request classes. When a draw succeeds, onRecvActivityDraw updates the entry status and shows the
 * reward, looking up item details first when the reward is an item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ValbeRo;
using FishStructs;
using UnityEngine;

namespace QWData
{
    public class DataPrizeDraw : DataModule<DataPrizeDraw>
    {
        public string bgUrl;
        DateTime recvTime;
        public int uintLeftTime;
        public string strLeftTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return getTime();
            }
        }

        public string message;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void reqPrize()
        {
            DaldaDor.ReqActivityPrizeDrawPrizes.sendReq();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void reqDraw(uint actId, ActivitySevenDaysRechargeInfo info)
        {
            DaldaDor.ReqActivityPrizeDraw.reqDraw(actId, info.costType, info.cost, info.rechargeId);
        }

        public List<ActivitySevenDaysRechargeInfo> prizes = new List<ActivitySevenDaysRechargeInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setActivityInfo(FishStructs.protoSevenDaysRechargeInfoResponse msg)
        {
            bgUrl = msg.url;
            // The receipt time together with leftTime lets getTime count down locally, without
            // asking the server again until the time runs out.
            recvTime = DateTime.Now;
            uintLeftTime = (int)msg.leftTime;
            // The list is rebuilt from scratch in the server's order of daily entries, so an empty
            // reply leaves it empty.
            prizes.Clear();
            foreach (FishStructs.SevenDaysRechargeInfo daily in msg.vecDailyInfo)
            {
                ActivitySevenDaysRechargeInfo info = new ActivitySevenDaysRechargeInfo(daily);
                prizes.Add(info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getTime()
        {
            // The remaining seconds are leftTime minus the whole seconds elapsed since receipt.
            // For example, a leftTime of 3725 read 25 s later gives 3700, which is shown as
            // 01:01:40.
            int totalSeconds = (uintLeftTime - (int)(DateTime.Now - recvTime).TotalSeconds);
            if (totalSeconds < 0)
            {
                // After expiry, each read of the text sends a new prize-info request and shows
                // zeros until a new reply resets the countdown.
                reqPrize();
                return string.Format("倒计时:00:00:00");
            }
            else
            {
                // Hours do not wrap at 24, so 90000 seconds is shown as 25:00:00.
                int hour = totalSeconds / 3600;
                int minute = (totalSeconds % (3600)) / 60;
                int second = (totalSeconds % (3600)) % 60;

                return string.Format("倒计时:{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getHomePage()
        {
            ActivitySevenDaysRechargeInfo found;
            // Picks the first day that is still available, or else the last day already bought; 0
            // means neither exists.
            found = DataPrizeDraw.instance.prizes.Find(item => item.status == ActivitySevenDaysRechargeInfo.PrizeStatus.available);
            if (found != null)
            {
                return found.day;
            }

            found = DataPrizeDraw.instance.prizes.FindLast(item => item.status == ActivitySevenDaysRechargeInfo.PrizeStatus.hasBought);
            if (found != null)
            {
                return found.day;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getAvailable()
        {
            // Unlike getHomePage, this returns -1 rather than 0 when no day is available.
            ActivitySevenDaysRechargeInfo found = DataPrizeDraw.instance.prizes.Find(item => item.status == ActivitySevenDaysRechargeInfo.PrizeStatus.available);
            if (found != null)
            {
                return found.day;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onRecvActivityDraw(protoLotteryDrawResponse msg)
        {
            // The reply carries no day, so the first available entry is the one marked as bought,
            // and its red dot is cleared.
            ActivitySevenDaysRechargeInfo found = DataPrizeDraw.instance.prizes.Find(item => item.status == ActivitySevenDaysRechargeInfo.PrizeStatus.available);
            if (found != null)
            {
                found.status = ActivitySevenDaysRechargeInfo.PrizeStatus.hasBought;
                RedDotManager.instance.SendEvent(RedDotType.ActivitySevenDaysRecharge, false, 0, RedDotGroup.Activity);
            }
            // The reward lookup runs whether or not an entry was found.
            RewardManager.instance.getReward(msg.rewardId, onRecvReward);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onRecvReward(RewardData reward)
        {
            if (reward != null)
            {
                if (reward.rewardItem != null)
                {
                    if (reward.rewardItem.type == RewardData.RewardType.Item)
                    {
                        // For item rewards, data holds the item id, and the item name comes from
                        // an asynchronous backpack lookup that runs before the message is shown.
                        uint itemId = (uint)reward.rewardItem.data;
                        ItemsManager.instance.GetBackpackItemFromServer(itemId, delegate(BackpackItemInfo info){
                            message = string.Format(LanguageManager.getValue(180102001), info.itemName, reward.rewardItem.amount);
                            MessageNotify.instance.showMessageNotify(message, null);
                        });
                    }
                    else
                    {
                        // Any other reward type is treated as a Currency, whose name fills the
                        // same message template.
                        Currency data = reward.rewardItem.data as Currency;
                        message = string.Format(LanguageManager.getValue(180102001), data.name, reward.rewardItem.amount);
                        MessageNotify.instance.showMessageNotify(message, null);
                    }
                }
            }
        }
    }

    public class ActivityPrizeDrawResult
    {
        public uint actiId;
        public uint rewardId;
        public uint nextCostType;
        public uint nextCost;
        public uint rechargeId;
        public ValbeRo.RewardData rewardData;
        public string message;
    }
}
