/*
 * Sends an arena ranking query for one room and one date flag, tagged with the current user's uin,
 * to the game server.
 */
using FishStructs;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class ReqArenaRank : ReqmsgBase
    {
        public ReqArenaRank()
        {

        }
        /// <summary>
        /// 获取排名信息
        /// </summary>
        /// <param name="type">今天/历史</param>
        public void Req(int roomId, uint type)
        {
            ArenaRankRequestNew msg = new ArenaRankRequestNew();
            msg.uin = QWData.DataUser.instance.uin;
            msg.room_id = (uint)roomId;
            // ArenaManager.ReqArenaRank passes an ArenaRankType cast to uint here, and
            // OnRecvArenaRank casts the reply's date_flag back.
            msg.date_flag = type;

            send(msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
}
