/*
 * Shows the wait window, then asks the game server to claim the liveness gift for the given task
 * id on behalf of the current user.
 */
using ValbeRo;
using QWData;
using FishStructs;

namespace DaldaDor
{
    public class ReqDailyTaskReceiveActivity : ReqmsgBase
    {
        public ReqDailyTaskReceiveActivity() : base() { }

        public void req(uint taskId)
        {
            WaitWindow.instance.show(10, false, null);
            GetLivenessGiftRequest request = new GetLivenessGiftRequest();
            request.uin = DataUser.instance.uin;
            request.task_id = taskId;

            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
