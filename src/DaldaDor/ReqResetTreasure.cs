/*
 * Sends a game-server reset request for the current user and the treasure id read from the stored
 * wealth data, which must already exist.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor {
    /// <summary>
    /// 重置活动请求
    /// </summary>
    public class ReqResetTreasure : ReqmsgBase {
        public void Req() {
            protoTreasureResetRequest request = new protoTreasureResetRequest();
            request.nUin = DataModule<DataUser>.instance.uin;
            request.nTreasureId = DataModule<DataWealth>.instance.GetWealthUserData().TreasureId;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
