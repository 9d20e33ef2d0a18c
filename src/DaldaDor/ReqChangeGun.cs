/*
 * Sends a gun-change request to the game server, reusing one request object that each call
 * overwrites.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 玩家切换炮台
    /// </summary>
    public class ReqChangeGun : ReqmsgBase
    {
        // 请求消息
        private FishStructs.ChangeGunRequest _msg = new FishStructs.ChangeGunRequest();

        // 发送消息
        public void send(uint gunId)
        {
            // The uint id is narrowed to short, so only its low 16 bits are sent.
            _msg.id = (short)gunId;
            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
}
