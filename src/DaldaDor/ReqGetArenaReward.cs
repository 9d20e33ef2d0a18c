/*
 * Sends a reward-claim request for one arena room, tagged with the current user's uin, to the game
 * server.
 */
using FishStructs;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class ReqGetArenaReward: ReqmsgBase
    {
        public ReqGetArenaReward()
        {

        }

        /// <summary>
        /// 领取竞技场奖励
        /// </summary>
        public void Req(int roomId)
        {
            ArenaRewardRequest msg = new ArenaRewardRequest();
            msg.uin = QWData.DataUser.instance.uin;
            // This uses the same int-to-uint conversion as the room id in ReqArenaRank.
            msg.room_id = (uint)roomId;
            send(msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
}
