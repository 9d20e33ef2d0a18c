/*
 * Serves the match detail view from the current room in DataMatchDetail. It resolves the rule text
 * through the room config and a language key, and starts ranking requests. Both methods return
 * silently when no room is set.
 */
using FishStructs;
using QWData;
using LanvoVex;
using ValbeRo;

namespace ValbeRo
{
    /// <summary>
    /// 赛制管理器
    /// </summary>
    public class MatchDetailManager : MonoManagerBase<MatchDetailManager, IMatchDetailManager>, IMatchDetailManager
    {
        /// <summary>
        /// 构造
        /// </summary>
        public MatchDetailManager()
        {

        }

        /// <summary>
        /// 赛制文本-比赛详情预制body说明
        /// </summary>
        public void getRule(LanguageManager.LanguageFunc func)
        {
            MatchRoomData roomData = DataModule<DataMatchDetail>.instance.roomData;
            if (roomData == null)
                return;

            // If the room id has no config row, the callback is never called.
            tdictroom dicRoom = ManagerBase<DictManager, IDictManager>.instance.getConfigById<tdictroom>(tdictroom.ItemDefine.ROOM_ID, (uint)roomData.roomId);
            if (dicRoom == null)
                return;

            string id = dicRoom.FIELD3_KEY;
            // Delivers the text through the callback rather than returning it.
            LanguageManager.getValue(id, func);
        }

        /// <summary>
        /// 请求排行榜数据
        /// </summary>
        public void reqRank()
        {
            MatchRoomData roomData = DataModule<DataMatchDetail>.instance.roomData;
            if (roomData != null)
            {
                // The room and schedule ids are cast to uint to fit the request message.
                DaldaDor.ReqMatchDetailRank.sendReq((uint)roomData.roomId, (uint)roomData.scheduleId);
            }
        }
    }
}
