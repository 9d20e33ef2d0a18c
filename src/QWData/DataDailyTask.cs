/*
 * ChestInfo carries a chest task's id, raw target, reward id and status; DataDailyTask is the
 * TaskInfo list module that DailyTaskManager reads.
 */
using UnityEngine;

namespace QWData
{
    public class ChestInfo
    {
        public uint     taskId;

        public string   targetValue;

        public uint     rewardId;

        public uint     status;
    }

    public class DataDailyTask : DataListModule<DataDailyTask, FishStructs.TaskInfo>
    {
    }
}
