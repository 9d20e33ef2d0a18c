/*
 * Routes arena actions between the UI and the network. Rank and reward requests go out through
 * pooled request objects. Rank responses are copied into AreanRankInfoData and published as a UI
 * event, and a reward response shows a fixed notice. Entering a room maps its id to the room's
 * NOTE value before joining.
 */
using FishStructs;
using System;
using UnityEngine;

namespace ValbeRo
{
    public class ArenaManager : MonoManagerBase<ArenaManager, IArenaManager>, IArenaManager
    {
        #region 竞技场界面

        /// <summary>
        /// 获取排名数据
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="type"></param>
        public void ReqArenaRank(int roomId, QWData.ArenaRankType type)
        {
            ReqmsgBase.getNewItem<DaldaDor.ReqArenaRank>().Req(roomId, (uint)type);
        }

        public void OnRecvArenaRank(ArenaRankResponeNew msg)
        {
            QWData.AreanRankInfoData data = new QWData.AreanRankInfoData();
            data.type       = (QWData.ArenaRankType)msg.date_flag;
            // Only a reward_flag of 1 counts as accepted; every other value reads as not accepted.
            data.isRewardAccepted = msg.reward_flag == 1 ? true : false;
            data.myScore    = msg.score;
            data.myRank     = msg.rank;
            data.rankList   = msg.rank_list;
            EventSystem.sendEvent(Event_UI.OnRecvArenaRankInfo, data);
        }
        #endregion

       

        public void ReqGetArenaReward(int roomId)
        {
            ReqmsgBase.getNewItem<DaldaDor.ReqGetArenaReward>().Req(roomId);
        }

        /// <summary>
        /// 获取竞技场奖励
        /// </summary>
        /// <param name="rewardId"></param>
        public void OnRecvGetArenaReward(int rewardId)
        {
            // rewardId is not read, so the same notice is shown for any reward.
            MessageNotify.instance.showNotify(LanguageManager.getValue(130489), String.Empty, false, true);
        }
        /// <summary>
        /// 请求进入房间
        /// </summary>
        /// <param name="roomId"></param>
        public void ReqEnterGameRoom(int roomId)
        {
            // An unknown room id gives a note of 0, and that 0 is still passed to joinGame.
            int roomNote = QWData.DataArena.instance.GetRoomNote(roomId);
            JoinGameManager.instance.joinGame((uint)roomNote);
        }
    }
}
