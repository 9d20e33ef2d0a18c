/*
 * Holds the sign-in activity state. recvSignInInfo overwrites the status, day count, reward lists
 * and background url from a response. A draw response marks today as signed, advances totalDays,
 * clears the sign-in red dot and flags today's extra reward. It then builds message from fixed
 * texts, and onRecvReward callbacks append the main reward and, when present, the extra reward.
 * Item names are appended inside a further backpack lookup callback, so message's final text
 * depends on when those callbacks run.
 */
using FishStructs;
using ValbeRo;
using DaldaDor;
using System.Collections.Generic;
using System.Text;

namespace QWData
{
    public class DataActivitySignInV2 : DataModule<DataActivitySignInV2>
    {
        public ActivitySignInStatus status;
        public uint totalDays;
        public string bgUrl;
        public StringBuilder message;
        public List<uint> rewardIds;
        public List<SigninExtraRewardInfo> totals;

        public void reqSignInInfo()
        {
            ReqActivitySignInV2Info.sendReq();
        }

        public void recvSignInInfo(protoSigninInfoResponse msg)
        {
            status = (ActivitySignInStatus)(int)msg.status;
            totalDays = msg.totalDays;
            // Lists are assigned by reference, so the status edit in onRecvActivityDraw changes
            // the same objects held in totals.
            rewardIds = msg.vecRewardInfo;
            totals = msg.vecExtraRewardInfo;
            bgUrl = msg.url;
        }

        public void reqDraw(uint actId)
        {
            ReqActivityPrizeDraw.sendReq(actId);
        }

        public void onRecvActivityDraw(protoLotteryDrawResponse msg)
        {
            status = ActivitySignInStatus.yiqiandao;
            // Incremented before the lookup below. For example, 4 days becomes 5, and the extra
            // reward whose day is 5 is matched.
            totalDays++;
            ManagerBase<RedDotManager, IRedDotManager>.instance.SendEvent(RedDotType.ActivitySignIn, false, 0, RedDotGroup.Activity);
            // Find returns the first entry with a matching day, or null when none matches.
            var reward = instance.totals.Find(isTodayExtraReward);
            if (reward != null)
            {
                reward.status = 1;
            }

            // Each draw starts a new builder, replacing the previous message.
            message = new StringBuilder();
            message.Append(LanguageManager.getValue(150270));
            ManagerBase<RewardManager, IRewardManager>.instance.getReward(msg.rewardId, onRecvReward);
            // A rewardIdEx of 0 means there is no extra reward, so only the main reward is
            // appended.
            if (msg.rewardIdEx != 0)
            {
                message.AppendFormat("\n{0}", LanguageManager.getValue(150272));
                ManagerBase<RewardManager, IRewardManager>.instance.getReward(msg.rewardIdEx, onRecvReward);
            }
        }

        private void onRecvReward(RewardData reward)
        {
            // A null reward or reward item appends nothing.
            if (reward == null || reward.rewardItem == null) return;
            switch (reward.rewardItem.type)
            {
                case RewardData.RewardType.Item:
                    var itemId = (uint)reward.rewardItem.data;
                    ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(itemId, info =>
                    {
                        message.Append(info.itemName);
                        // For amounts above 1, the count and a localized suffix follow the item
                        // name; a single item shows only its name.
                        if (reward.rewardItem.amount > 1)
                        {
                            message.Append(reward.rewardItem.amount);
                            message.Append(LanguageManager.getValue(171020168));
                        }
                    });
                    break;
                default:
                    // Any type other than Item is treated as a Currency, appending the amount
                    // followed by the currency name.
                    var currency = reward.rewardItem.data as Currency;
                    message.Append(reward.rewardItem.amount);
                    message.Append(currency.name);
                    break;
            }
        }

        private bool isTodayExtraReward(SigninExtraRewardInfo reward)
        {
            return reward.day == totalDays;
        }
    }
}
