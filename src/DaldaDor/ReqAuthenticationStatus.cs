/*
 * Sends the current user's uin with the caller's ID number and name to the game server; req passes
 * id and name through exactly as given, with no checks here.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 发送提交id和昵称的请求
    /// </summary>
    public class ReqAuthenticationStatus : ReqmsgBase
    {
        public void req(string id, string name)
        {
            protoHallSubmitIdInfoRequest msg = new protoHallSubmitIdInfoRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.idNo = id;
            msg.name = name;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
