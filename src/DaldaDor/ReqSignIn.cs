/*
 * Asks the game server to sign in the current user by uin. Unlike the status query, it opens no
 * wait window.
 */
using FishStructs;

using QWData;
using ValbeRo;
namespace DaldaDor {
    /// <summary>
    /// 签到
    /// </summary>
    public class ReqSignIn : ReqmsgBase
    {
        public void req()
        {
            protoSignInRequest p = new protoSignInRequest();
            p.uin = DataModule<DataUser>.instance.uin;
            send(p, SEVER_TYPE.GAME_SERVER);
        }
    }
}
