/*
 * Decodes a task info reply and rebuilds a private list of chest entries. It keeps only tasks
 * whose config has target type 4, taking each one's target value, reward id and status. Tasks with
 * no config entry are skipped, and the list is cleared on every reply.
 */
using FishStructs;
using QWData;
using LanvoVex;
using ValbeRo;
using System.Collections.Generic;
using UnityEngine;

namespace DaldaDor
{
    public class RecvQueryTaskInfo : RecvmsgBase
    {
        private List<ChestInfo> _chestInfoList = new List<ChestInfo>();

        protected override bool onRecv()
        {
            TaskInfoRespone response = new TaskInfoRespone(msgdata);

            _chestInfoList.Clear();

            //存储宝箱类型数据用来给后续的宝箱系统
            for (int i = 0; i < response.task_list.Count; i++)
            {
                tDictTask dictTask = ManagerBase<DictManager, IDictManager>.instance.getConfigById<tDictTask>(tDictTask.ItemDefine.TASK_ID, response.task_list[i].task_id);

                if (dictTask == null) continue;

                if (dictTask.TARGET_TYPE == 4)
                {
                    ChestInfo data = new ChestInfo();
                    data.targetValue = dictTask.TARGET_VALUE;//目标任务值
                    // uint.Parse throws if the config's REWARD text is not a plain unsigned
                    // number.
                    data.rewardId = uint.Parse(dictTask.REWARD);//奖励ID
                    data.status = response.task_list[i].status; //状态
                    _chestInfoList.Add(data);
                }
            }

            return true;
        }
    }
}
