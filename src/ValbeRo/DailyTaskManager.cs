/*
 * Turns the raw daily task list from DataDailyTask into display data, joining each TaskInfo with
 * its tDictTask config by task id. Tasks whose TARGET_TYPE is 4 are handled apart: GetTaskList
 * drops them, while the chest, free-coin and current-activity methods read only them. Progress and
 * target strings have a "prefix:value" form, and only the part after the first colon is used.
 * RecvTaskList sends Event_UI.recDailyTaskList and turns off the free-coin red dot when nothing is
 * left to claim.
 */
using System.Collections.Generic;
using FishStructs;
using LanvoVex;
using QWData;
using UnityEngine.UI;
using UnityEngine;
using System;
using System.Text;
using DaldaDor;

namespace ValbeRo
{
    /// <summary>
    /// 任务系统
    /// </summary>
    public class DailyTaskManager : MonoManagerBase<DailyTaskManager, IDailyTaskManager>, IDailyTaskManager
    {

        /// <summary>
        /// Reused by every GetTaskList call: each call clears and refills this same list, so a list
        /// returned earlier changes under whoever holds it.
        /// </summary>
        private List<DailyTaskInfo> _taskList = new List<DailyTaskInfo>();

        public void RecvTaskList()
        {
            // Listeners are notified first; the red dot is only turned off here, when the
            // claimable coins sum to zero, and never turned on.
            EventSystem.sendEvent(Event_UI.recDailyTaskList, null);

            //活跃度改变，检查是否有红点显示
            if (GetFreeCoinDailyTaskCanReceiveCoin() == 0)
                RedDotManager.instance.SendEvent(2, false, 0, RedDotGroup.FreeCoin);
        }

        /// <summary>
        /// 获取任务列表
        /// </summary>
        public List<DailyTaskInfo> GetTaskList()
        {
            _taskList.Clear();

            //获得所有的任务信息
            TaskInfo[] taskList = DataModule<DataDailyTask>.instance.GetDataList();
            for (int i = 0; i < taskList.Length; i++)
            {
                //通过dictid获取任务的其他信息
                tDictTask dictTask = DictManager.instance.getConfigById<tDictTask>(tDictTask.ItemDefine.TASK_ID, taskList[i].task_id);

                // Type-4 tasks are left out here; they appear only through the chest and activity
                // methods.
                if (dictTask.TARGET_TYPE == 4) continue;

                //处理数据
                DailyTaskInfo taskInfo = new DailyTaskInfo();
                taskInfo.TaskName = dictTask.NAME;
                taskInfo.TaskDes = dictTask.NOTE;
                taskInfo.Status = taskList[i].status;
                // The progress text and the slider fraction both use the value after the colon in
                // the target and complete strings.
                taskInfo.Progress = GetTaskItemProgress(dictTask.TARGET_VALUE, taskList[i].complete_value);
                taskInfo.SliderValue = GetTaskItemProgressSliderValue(dictTask.TARGET_VALUE, taskList[i].complete_value);
                taskInfo.ActivityNum = "活跃度：+" + dictTask.LIVENESS.ToString();
                taskInfo.EventId = (uint)dictTask.TARGET_TYPE;
                _taskList.Add(taskInfo);
            }

            return _taskList;
        }

        /// <summary>
        /// 获取宝箱信息
        /// </summary>
        /// <returns></returns>
        public List<ChestItemInfo> GetTaskChestInfo()
        {
            List<ChestInfo> temp = GetChestInfoList();
            List<ChestItemInfo> dataList = new List<ChestItemInfo>();
            // An empty chest list returns null rather than an empty list, so callers must check
            // for null.
            if (temp.Count == 0)
            {
                Debug.Log("任务配置表出错");
                return null;
            }

            for (int i = 0; i < temp.Count; i++)
            {
                ChestItemInfo item = new ChestItemInfo();
                //处理目标活跃度
                string content = temp[i].targetValue;
                // DealStringList leaves the number after the colon, or "0" when there is no colon,
                // so a target without a colon gives activityNum 0.
                DealStringList(ref content);
                item.activityNum = uint.Parse(content);

                //获取奖励信息
                RewardData data = RewardManager.instance.GetReward(temp[i].rewardId, true);

                //处理tips信息
                StringBuilder rewardString = new StringBuilder();
                // The gold amount starts the tip whenever it is not negative; ticket and diamond
                // amounts follow on new lines only when positive, each number followed by its
                // localized unit.
                if (data.gold >= 0)
                {
                    rewardString.Append(data.gold);
                    rewardString.Append(LanguageManager.getValue(150025));
                }
                if (data.ticket > 0)
                {
                    rewardString.Append("\n" + data.ticket);
                    rewardString.Append(LanguageManager.getValue(130045));
                }
                if (data.diamond > 0)
                {
                    rewardString.Append("\n" + data.diamond);
                    rewardString.Append(LanguageManager.getValue(130046));
                }

                // The tip is a localized heading followed by the reward lines.
                item.tips = LanguageManager.getValue(233002) + rewardString.ToString();
                item.status = temp[i].status;
                item.taskId = temp[i].taskId;
                dataList.Add(item);
            }

            return dataList;
        }

        /// <summary>
        /// 获取目前可以领取的金币总数
        /// </summary>
        /// <returns>总数</returns>
        public int GetFreeCoinDailyTaskCanReceiveCoin()
        {
            int result = 0;
            TaskInfo[] taskList = DataModule<DataDailyTask>.instance.GetDataList();

            for (int i = 0; i < taskList.Length; i++)
            {
                tDictTask dictTask = DictManager.instance.getConfigById<tDictTask>(tDictTask.ItemDefine.TASK_ID, taskList[i].task_id);

                if (dictTask == null || dictTask.TARGET_TYPE != 4)
                    continue;

                // Every type-4 task whose status is not 3 adds the COIN_NUM of its REWARD config;
                // for example, two such tasks worth 100 and 200 give 300.
                if (taskList[i].status != 3)
                {
                    tDictReward dictReward = DictManager.instance.getConfigById<tDictReward>(tDictReward.ItemDefine.REWARD_ID, Convert.ToUInt32(dictTask.REWARD));
                    result += dictReward.COIN_NUM;
                }
            }
            return result;
        }

        #region

        /// <summary>
        /// 获得宝箱信息
        /// </summary>
        /// <returns></returns>
        private List<ChestInfo> GetChestInfoList()
        {
            List<ChestInfo> result = new List<ChestInfo>();

            TaskInfo[] taskList = DataModule<DataDailyTask>.instance.GetDataList();
            for (int i = 0; i < taskList.Length; i++)
            {
                tDictTask dictTask = DictManager.instance.getConfigById<tDictTask>(tDictTask.ItemDefine.TASK_ID, taskList[i].task_id);
                // Tasks without a config are skipped rather than stopping the scan.
                if (dictTask == null) continue;

                if (dictTask.TARGET_TYPE == 4)
                {
                    ChestInfo data = new ChestInfo();
                    data.taskId = (uint)dictTask.TASK_ID;
                    data.targetValue = dictTask.TARGET_VALUE;//目标任务值
                    // REWARD is stored as text and parsed into the numeric reward id.
                    data.rewardId = uint.Parse(dictTask.REWARD);//奖励ID
                    data.status = taskList[i].status; //状态
                    result.Add(data);
                }
            }

            return result;
        }

        /// <summary>
        /// 获取每日任务文本
        /// </summary>
        /// <param name="targeValue"></param>
        /// <param name="completeValue"></param>
        /// <returns></returns>
        private string GetTaskItemProgress(string targeValue, string completeValue)
        {
            string[] taskList = completeValue.Split(':');
            string progressOne;

            // A complete value without a colon returns an empty string, so the row shows no
            // progress text.
            if (taskList.Length >= 2)
                progressOne = taskList[1];
            else
            {
                Debug.Log("任务错误");
                return string.Empty;
            }

            string progressTwo = targeValue.Split(':')[1];

            // Values longer than five characters lose their last four digits before going into the
            // localized format; for example, "1234567" passes "123".
            if (progressOne.Length > 5) //超过xxx.xx万，进行处理
                progressOne = string.Format(LanguageManager.getValue(160010), progressOne.Substring(0, progressOne.Length - 4));
            if (progressTwo.Length > 5)
                progressTwo = string.Format(LanguageManager.getValue(160010), progressTwo.Substring(0, progressTwo.Length - 4));

            // Current and target values are then combined by a second localized format string.
            return string.Format(LanguageManager.getValue(160011), progressOne, progressTwo);

        }

        private float GetTaskItemProgressSliderValue(string targeValue, string completeValue)
        {
            string[] taskList = completeValue.Split(':');
            float currentProgress;
            float maxProgress;

            // Without a colon in the complete value, the fraction is 0.
            if (taskList.Length >= 2)
                currentProgress = float.Parse(taskList[1]);
            else
            {
                Debug.Log("任务错误");
                return 0;
            }

            maxProgress = float.Parse(targeValue.Split(':')[1]);

            // For example, complete ":30" against target ":60" gives 0.5; the result is not
            // clamped, so progress past the target gives a value above 1.
            return currentProgress / maxProgress;
        }

        /// <summary>
        /// 获取当前的活跃度
        /// </summary>
        /// <returns></returns>
        public int GetCurActivity()
        {
            string value = string.Empty;

            //获得所有的任务信息
            TaskInfo[] taskList = DataModule<DataDailyTask>.instance.GetDataList();
            // Each type-4 task overwrites value, so the result comes from the last such task in
            // list order.
            for (int i = 0; i < taskList.Length; i++)
            {
                //通过dictid获取任务的其他信息
                tDictTask dictTask = DictManager.instance.getConfigById<tDictTask>(tDictTask.ItemDefine.TASK_ID, taskList[i].task_id);
                if (dictTask == null) continue;

                if (dictTask.TARGET_TYPE == 4)
                {
                    value = taskList[i].complete_value;
                    DealStringList(ref value);

                    // TaskIsError returns false for non-positive values, so any type-4 task with
                    // zero activity, including one whose value had no colon, makes the method
                    // return -1.
                    if (TaskIsError(value) == false)
                    {
                        Debug.Log("任务错误,ID:" + taskList[i].task_id);
                        return -1;
                    }
                }
            }

            return int.Parse(value);
        }

        public float GetSliderValue()
        {
            string maxNum = GetMaxAcitivity().ToString();

            // A non-positive maximum, including the -1 error result, returns -1 before any
            // division.
            if (TaskIsError(maxNum) == false)
            {
                Debug.Log("任务错误,ID");
                return -1;
            }

            // For example, current 60 and maximum 120 give 0.5; a -1 from GetCurActivity passes
            // through as a negative fraction.
            return GetCurActivity() / float.Parse(maxNum);
        }

        /// <summary>
        /// 获得最大的活跃度
        /// </summary>
        /// <returns></returns>
        public float GetMaxAcitivity()
        {
            //获得所有的任务信息
            TaskInfo[] taskList = DataModule<DataDailyTask>.instance.GetDataList();
            string value;
            // The maximum is the target of the last task in the list, whatever its type, so list
            // order decides it.
            tDictTask dictTask = DictManager.instance.getConfigById<tDictTask>(tDictTask.ItemDefine.TASK_ID, taskList[taskList.Length - 1].task_id);
            value = dictTask.TARGET_VALUE;
            DealStringList(ref value);
            if (TaskIsError(value) == false)
            {
                Debug.Log("任务错误,ID:" + dictTask.TASK_ID);
                return -1;
            }
            else
                return float.Parse(value);
        }


        private bool TaskIsError(string value)
        {
            float compareValue;
            // Returns true only for a value that parses to a positive number; float.Parse throws
            // on non-numeric text instead of returning false.
            compareValue = float.Parse(value);
            if (compareValue <= 0)
                return false;
            return true;
        }

        private void DealStringList(ref string strValue)//预防itemDefine.target_value的字符串切割后出现数组为空的情况
        {
            // Only element 1 is kept, so "a:b:c" yields "b".
            string[] contentList = strValue.Split(':');

            if (contentList.Length >= 2)
            {
                strValue = contentList[1];
            }
            else
            {
                strValue = "0";
            }
        }
        #endregion

    }
}
