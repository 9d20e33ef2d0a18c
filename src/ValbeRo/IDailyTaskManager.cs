/*
 * Daily task data: the received task list, current and maximum activity, a slider value, chest
 * rewards and claimable coin.
 */
using System.Collections.Generic;
using FishStructs;
using QWData;

namespace ValbeRo
{
    public interface IDailyTaskManager
    {
        void RecvTaskList();
        List<DailyTaskInfo> GetTaskList();
        int GetCurActivity();
        float GetSliderValue();
        List<ChestItemInfo> GetTaskChestInfo();
        float GetMaxAcitivity();
        int GetFreeCoinDailyTaskCanReceiveCoin();
    }
}
