/*
 * Builds a user-group list request in the constructor from the current user's uin and the client's
 * version, source, channel and device id, and req sends that request to the game server. The
 * values are captured when the object is built, so later changes to them are not reflected in the
 * message.
 */
using ValbeRo;
using FishStructs;
using System.Runtime.CompilerServices;
/// <summary>
/// 请求服务器用户组列表
/// </summary>
namespace DaldaDor
{
	public class ReqYungroup : ReqmsgBase
	{
        public ReqYungroup()
        {
            protoUserGroupRequest req = new protoUserGroupRequest();
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            req.version = Singleton<ClientInfo>.instance.verCode;
            req.source = Singleton<ClientInfo>.instance.source;
            req.channel = Singleton<ClientInfo>.instance.channel;
            req.deviceId = Singleton<ClientInfo>.instance.deviceId;
            req.reverse2 = string.Empty;
            msg = req;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void req()
        {
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
