/*
 * Sends a seat-change request carrying room, table and seat ids to the game server. Each call
 * overwrites the same request object before sending it.
 */
using FishStructs;
using QWData;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    /// <summary>
    /// 玩家切换座位
    /// </summary>
    public class ReqChangeSeat : ReqmsgBase
    {
        // 请求消息
        private FishStructs.ChangeSeatRequest _msg = new FishStructs.ChangeSeatRequest();

        // 发送消息
        public void send(uint roomId, uint tableId, byte seatId)
        {
            _msg.roomId = roomId;
            _msg.tableId = tableId;
            _msg.seatId = seatId;
            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
}
