using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor {
    /// <summary>
    /// 请求详细的活动信息
    /// </summary>
    public class ReqTreasureDetail : ReqmsgBase {
        public void Req() {
            // Sends the base message as it stands; no fields are set here.
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
