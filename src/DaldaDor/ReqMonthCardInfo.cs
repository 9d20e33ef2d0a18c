/*
 * Builds a month card info request that carries the current user's uin and sends it to the game
 * server.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    using DaldaDor = DaldaDor;  

    /// <summary>
    /// 请求月卡信息
    /// </summary>
    public class ReqMonthCardInfo : ReqmsgBase
    {
        public void Req()
        {
            FishStructs.protoUserMonthCardRequest req = new FishStructs.protoUserMonthCardRequest();
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            // The request is cast to its MsgHead base before it is handed to send.
            send((FishStructs.MsgHead)req, SEVER_TYPE.GAME_SERVER);
        }
    }
}
