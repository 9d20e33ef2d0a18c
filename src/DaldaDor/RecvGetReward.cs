/*
 * Handles the reply to an activity reward claim, where result 1 means success. The activity then
 * records the claimed data id, the returned reward is shown, and an award event is raised so that
 * open panels refresh.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using FishStructs;

namespace DaldaDor
{
    public class RecvGetReward : RecvmsgBase
    {
        protected override bool onRecv()
        {
            GetOperateActivityRespone msg = new GetOperateActivityRespone(msgdata);

            if (msg.result != 1)
            {
                // Any other result is reported through the activity error group, and the message
                // is marked as not handled.
                ErrorCodeManager.instance.getErrMsg((int)msg.result, ErrorGroup.ActivityErrorCode);
                return false;
            }

            ActivityInfo activityInfo = DataModule<DataActivity>.instance.GetActivity(msg.acti_id);
            if (!activityInfo.IsNullOrDestroyed())
            {

                uint rewadInfo = activityInfo.RecvReward(msg.data_id);

                RewardWindowManager.instance.showReward(rewadInfo);

                EventSystem.sendEvent(Event_UI.recvActivityAward, msg.acti_id);
                return true;
            }
            return false;
        }
    }
}
