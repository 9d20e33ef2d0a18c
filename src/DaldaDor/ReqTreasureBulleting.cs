/*
 * Builds a banner request for the current user and treasure and sends it to the game server.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor {
    /// <summary>
    /// 请求横幅信息
    /// </summary>
    public class ReqTreasureBulleting : ReqmsgBase {
        public void Req(bool IsUp) {
            protoTreasureNoticeRequest request = new protoTreasureNoticeRequest();
            DataWealth data = DataModule<DataWealth>.instance;
            request.nUin = DataModule<DataUser>.instance.uin;
            if (IsUp) {
                request.nLastIndex = 0;
            } else {
                // Paging down starts from the index GetPerMaxIndex returns instead of from 0.
                request.nLastIndex = data.GetPerMaxIndex();
            }
            request.nTreasureId = data.GetWealthUserData().TreasureId;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
