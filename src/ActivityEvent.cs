/*
 * Turns a tap on an activity entry into an action chosen by activity type and status. An
 * unfinished task sends the player to where the task can be progressed. A claimable one sends a
 * reward request carrying the activity id and data id.
 */
using QWData;
using ValbeRo;
using static ValbeRo.ReqmsgBase;

public class ActivityEvent
{
    /// <summary>
    /// Gold and fish-collection activities start a fast game join, and recharge and single-charge
    /// activities open the mall window. Any other type does nothing.
    /// </summary>
    public void ReqEvent(ActivityType id, ActivityStatus status, uint activityId, uint dataId)
    {
        switch (id)
        {
            case ActivityType.GoldActivity:
                Event(status, () => MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame(), () => getNewItem<QWData.ReqGetReward>().req(activityId, dataId));
                break;
            case ActivityType.FishCollectionActivity:
                Event(status, () => MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame(), () => getNewItem<QWData.ReqGetReward>().req(activityId, dataId));
                break;
            case ActivityType.RechargeActivity:
                Event(status, () => WindowManager.CreateWindow<MallWindow>(), () => getNewItem<QWData.ReqGetReward>().req(activityId, dataId));
                break;
            case ActivityType.SingleCharge:
                Event(status, () => WindowManager.CreateWindow<MallWindow>(), () => getNewItem<QWData.ReqGetReward>().req(activityId, dataId));
                break;
        }
    }

    /// <summary>
    /// Only the callback that matches the status runs, and any other status invokes neither.
    /// </summary>
    private void Event(ActivityStatus status, System.Action eventUnFinishAction, System.Action eventReceived)
    {
        if (status == ActivityStatus.UnFinishTask)
        {
            eventUnFinishAction.Invoke();
        }
        else if (status == ActivityStatus.CanReceived)
        {
            eventReceived.Invoke();
        }
    }
}
