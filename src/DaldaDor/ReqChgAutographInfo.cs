/*
 * Sends an account-info update for the current user's uin to the game server; the caller's type
 * and value go into the message unchanged, and no reply is handled here.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 修改签名请求
    /// </summary>
    public class ReqChgAutographInfo : ReqmsgBase
    {
        public void req(uint type, string value)
        {
            protoHallUpdateAcctInfoRequest msg = new protoHallUpdateAcctInfoRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.type = type;
            msg.value = value;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }

    }
}
