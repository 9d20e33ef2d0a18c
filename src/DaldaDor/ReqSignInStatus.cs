/*
 * Asks the game server for the current user's sign-in status, keyed by uin.
 */
using FishStructs;

using QWData;
using ValbeRo;

namespace DaldaDor {
    /// <summary>
    /// 签到状态请求
    /// </summary>
    public class ReqSignInStatus : ReqmsgBase
    {
        public void req()
        {
            // The wait window opened here stays up until RecvSignInStatus hides it when the reply
            // arrives.
            WaitWindow.instance.show(10, false, null);

            protoQuerySignInRequest p = new protoQuerySignInRequest();
            p.uin = DataModule<DataUser>.instance.uin;
            send(p, SEVER_TYPE.GAME_SERVER);
        }
    }
}
