/*
 * Sends a nickname-update query to the game server that carries only the current user's uin; no
 * reply is handled here.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 获取昵称修改请求。
    /// </summary>
    public class ReqGetNickUpdate : ReqmsgBase
    {
        public void req()
        {
            GetNickIfUpdateRequest msg = new GetNickIfUpdateRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
