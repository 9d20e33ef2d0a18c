/*
 * Builds an ID-info request for the current user's uin, tagged with the client's channel, its
 * verCode as the version, and its source, then sends it to the game server; no reply is handled
 * here.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    /// <summary>
    /// 打开身份证认证界面，网关获取id和昵称是否存在记录
    /// </summary>
    public class ReqAuthenticationFlag : ReqmsgBase
    {
        public void req()
        {
            protoHallLimitIdInfoRequest msg = new protoHallLimitIdInfoRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.channel = Singleton<ClientInfo>.instance.channel;
            msg.version = Singleton<ClientInfo>.instance.verCode;
            msg.source = Singleton<ClientInfo>.instance.source;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
