/*
 * Decodes the daily liveness task reply, replaces the stored task list with its entries, then
 * tells the task manager the list has arrived.
 */
using QWData;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    /// <summary>
    /// 请求:请求每日任务信息返回
    /// </summary>
    public class RecvDailyTask : RecvmsgBase
    {
        public RecvDailyTask() : base() { }

        #region override
        protected override bool onRecv()
        {
            //当成功了之后，1存储任务信息 2.发送继续成功消息
            QueryLivenessTaskInfoRespone response = new QueryLivenessTaskInfoRespone(msgdata);

            DataDailyTask.instance.clear();//防止服务器重发消息，先清空数据的内容
            for (int i = 0, count = response.task_list.Count; i < count; i++)
            {
                // Entries are added in the reply's order, so the stored list follows the server's
                // order.
                DataDailyTask.instance.AddData(response.task_list[i]);
            }

            //发送消息
            DailyTaskManager.instance.RecvTaskList();

            return true;
        }
        #endregion
    }
}
