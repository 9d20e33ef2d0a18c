/*
 * Shows the wait window, then sends a query for the current user's daily liveness tasks to the
 * game server.
 */
using QWData;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    /// <summary>
    /// 请求:登录游戏(请求每日任务的数据)
    /// </summary>
    public class ReqDailyTask : ReqmsgBase
    {
        public ReqDailyTask() : base() { }

        /// <summary>
        /// The gift-claim receiver calls this again after each claim reply so that the list is
        /// refreshed.
        /// </summary>
        public void req()
        {
            WaitWindow.instance.show(10, false, null);

            QueryLivenessTaskInfoRequest request = new QueryLivenessTaskInfoRequest();
            request.uin = DataUser.instance.uin;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
