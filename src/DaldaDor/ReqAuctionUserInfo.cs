/*
 * Asks the game server for the current user's delivery address. The reply is parsed by
 * RecvAuctionUserInfo, which stores it on DataAuction.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionUserInfo : ValbeRo.ReqmsgBase
    {
        protected protoReqGetDeliveryAddress req = new protoReqGetDeliveryAddress();

        void sendRequest()
        {
            req.uin = DataModule<DataUser>.instance.uin;
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            ReqAuctionUserInfo request = new ReqAuctionUserInfo();
            request.sendRequest();
        }
    }
}
