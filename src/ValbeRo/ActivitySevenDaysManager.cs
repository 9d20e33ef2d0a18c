/*
 * Connects network replies to the panel through events. Login data is stored in the data module
 * before the refresh event, so handlers read fresh values. A reward reply stores nothing here and
 * raises its event only on success.
 */
namespace ValbeRo
{
    using QWData;
    using System.Runtime.CompilerServices;

    public class ActivitySevenDaysManager : ManagerBase<ActivitySevenDaysManager, IActivitySevenDaysManager>, IActivitySevenDaysManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRecvLoginData(FishStructs.protoNewbeeLoginInfoResponse msg)
        {
            DataModule<DataActivitySevenDays>.instance.AddData(msg);
            EventSystem.sendEvent(Event_Activity.refreshSevenDaysLoginPanel, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRecvLoginReward(FishStructs.protoReceiveNewbeeRewardResponse msg)
        {
            // Any nonzero result ends here with no event, so the panel is not refreshed and shows
            // no notice.
            if (msg.result != 0)
            {
                return;
            }
            EventSystem.sendEvent(Event_Activity.recvSevenDaysLoginReward, null);
        }
    }
}
