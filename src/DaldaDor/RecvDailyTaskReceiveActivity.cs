/*
 * Handles the reply to a liveness gift claim. It first re-requests the daily task list, then shows
 * exactly one confirm notice chosen from the reply: an error when result is not 1, a separate
 * notice when reward_id is 0, an error plus a log entry when the reward lookup returns null, or
 * otherwise a message with the reward's gold amount.
 */
using ValbeRo;
using QWData;
using FishStructs;
using UnityEngine;

namespace DaldaDor
{
    public class RecvDailyTaskReceiveActivity : RecvmsgBase
    {
        public RecvDailyTaskReceiveActivity() : base() { }

        protected override bool onRecv()
        {
            GetLivenessGiftRespone response = new GetLivenessGiftRespone(msgdata);

            //刷新任务列表
            ReqDailyTask reqDailyTask = ReqmsgBase.getNewItem<ReqDailyTask>();
            // The refresh is sent before any check, so the task list is reloaded even when the
            // claim failed.
            reqDailyTask.req();

            if (response.result != 1)//如果返回错误
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(150065), LanguageManager.getValue(150041), false, true);
                return true;
            }
            
            if(response.reward_id == 0)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(150847), LanguageManager.getValue(150041), false, true);
                return true;
            }

            RewardData rewardData = RewardManager.instance.GetReward(response.reward_id, true);

            if (rewardData == null)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150041), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(150065), LanguageManager.getValue(150041), false, true);
                Debug.LogError("没有获取到奖励信息, Reward ID:" + response.reward_id);
                return true;
            }

            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            // The localized format string receives the gold amount as argument 0 and a second
            // localized text as argument 1, and the notice body is left empty.
            MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(171030033), rewardData.gold, LanguageManager.getValue(150041)), string.Empty, false, true);

            return true;
        }
    }
}
