/*
 * Shows the wait window, then sends a task info query that carries only the current user's id to
 * the game server.
 */
using QWData;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    /// <summary>
    /// 请求:请求游戏任务信息（目前有用的有倍率消息和宝箱系统）
    /// </summary>
    public class ReqQueryTaskInfo : ReqmsgBase
    {
        public ReqQueryTaskInfo() : base() { }

        public void req()
        {
            WaitWindow.instance.show(10, false, null);

            QueryTaskInfoRequest request = new QueryTaskInfoRequest();
            request.uin = DataUser.instance.uin;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
