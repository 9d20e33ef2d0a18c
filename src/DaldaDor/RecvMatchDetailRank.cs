/*
 * Handles the server's ranking reply for the open match detail view. It writes the ranking into
 * the shared DataMatchDetail rank data only when the reply's room and schedule match the room now
 * shown, then raises a hall event with the raw reply.
 */
namespace DaldaDor
{
    using FishStructs;
    using ValbeRo;
    using QWData;

    /// <summary>
    /// 比赛详情排行
    /// </summary>
    public class RecvMatchDetailRank : RecvmsgBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RecvMatchDetailRank() { }

        protected override bool onRecv()
        {
            protoChallengeRankResponse rsp = new protoChallengeRankResponse(msgdata);
            // The view's room is set elsewhere. A null room means no detail view is active, so the
            // reply is dropped.
            MatchRoomData matchRoomData = DataModule<DataMatchDetail>.instance.roomData;
            if (matchRoomData == null)
                return true;

            // A reply for another room or schedule is ignored, so a late answer to an earlier
            // request cannot overwrite the current list.
            if (matchRoomData.roomId != rsp.roomId)
                return true;

            if (matchRoomData.scheduleId != rsp.scheduleId)
                return true;


            var rankData = DataModule<DataMatchDetail>.instance.rankData;
            // The list is rebuilt from scratch on each accepted reply, so entries never pile up
            // across replies.
            rankData.rankList.Clear();

            rsp.vecRank.ForEach(
                (item) =>
                {
                    var data = new MatchRankItem(item);
                    // The local player's row is flagged by comparing uins, so the UI can highlight
                    // it.
                    data.isSelf = DataModule<DataUser>.instance.uin == data.uin;
                    rankData.rankList.Add(data);
                }
            );

            rankData.selfRank = rsp.rank;

            //发送比赛详情-排行榜数据
            EventSystem.sendEvent(Event_Hall.recvMatchDetailRank, rsp);

            // Every path returns true, including dropped replies.
            return true;
        }
    }
}
