/*
 * Sends a ranking request for a match room and schedule to the game server, stamping it with the
 * local player's uin.
 */
namespace DaldaDor
{
    using FishStructs;
    using QWData;
    using ValbeRo;

    /// <summary>
    /// 请求比赛详情的排行榜
    /// </summary>
    public class ReqMatchDetailRank : ReqmsgBase
    {
        private protoChallengeRankRequest _msg = new protoChallengeRankRequest();

        /// <summary>
        /// 发送请求
        /// </summary>
        private void sendRequest(uint roomId, uint scheduleId)
        {
            _msg.roomId = roomId;
            _msg.uin = DataModule<DataUser>.instance.uin;
            _msg.scheduleId = scheduleId;

            send(_msg, SEVER_TYPE.GAME_SERVER);
        }

        /// <summary>
        /// Builds a fresh request object on each call, so the message field is never shared between
        /// sends.
        /// </summary>
        public static void sendReq(uint roomId, uint scheduleId)
        {
            ReqMatchDetailRank msg = new ReqMatchDetailRank();
            msg.sendRequest(roomId, scheduleId);
        }
    }
}
