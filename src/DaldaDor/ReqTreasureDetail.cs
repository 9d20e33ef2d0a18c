using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor {
    /// <summary>
    /// 请求详细的活动信息
    /// </summary>
    public class ReqTreasureDetail : ReqmsgBase {
        public ReqTreasureDetail() {
            protoTreasureDetailRequest req = new protoTreasureDetailRequest();
            req.nUin = DataModule<DataUser>.instance.uin;
            msg = req;
        }

        public void Req() {
            // Sends the message the constructor built for the current uin.
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
