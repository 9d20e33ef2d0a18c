/*
 * Display models filled by DailyTaskManager: DailyTaskInfo holds one ordinary task's texts,
 * progress fraction, status and target type; ChestItemInfo holds one chest's required activity,
 * tip text and status.
 */
using System;
using QWData;

namespace ValbeRo
{
    public class DailyTaskInfo
    {
        public string   TaskName;

        public string   TaskDes;

        public string   Progress;

        public string   ActivityNum;

        public float    SliderValue;

        public uint     Status;

        public uint     EventId;
    }

    public class ChestItemInfo
    {
        public uint     taskId;

        public uint     activityNum;

        public string   tips;

        public uint     status;
    }
}
