/*
 * Sends an open-chest request with the open type and the current treasure id; only a single open
 * carries a grid index.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor {
    /// <summary>
    /// 开宝箱数据请求
    /// </summary>
    public class ReqTreasureOpenChest : ReqmsgBase {
        public void Req(WEALTH_OPEN_TYPE type, uint index) {
            protoTreasureOpenRequest request = new protoTreasureOpenRequest();
            request.nUin = DataModule<DataUser>.instance.uin;
            request.nOpenType = (byte)type;
            request.nTreasureId = DataModule<DataWealth>.instance.GetWealthUserData().TreasureId;
            // For other open types nIndex keeps its default value and the index argument is
            // ignored.
            if (WEALTH_OPEN_TYPE.Single == type) {
                request.nIndex = (uint)index;
            }
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
