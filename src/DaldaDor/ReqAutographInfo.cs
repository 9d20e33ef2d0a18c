/*
 * Sends an account-info query for the current user's uin to the game server, with the caller's
 * type value copied into the message unchanged.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 请求个性签名
    /// </summary>
    public class ReqAutographInfo : ReqmsgBase
    {
        public void req(uint type)
        {
            protoQueryAcctInfoRequest msg = new protoQueryAcctInfoRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.type = type;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
