/*
 * Asks the game server for the most recent auction publishes. Each request carries the uin that
 * DataUser holds when it is sent.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionNewest : ValbeRo.ReqmsgBase
    {
        protected protoReqAuctionLastPublish req = new protoReqAuctionLastPublish();

        void sendRequest()
        {
            req.uin = DataModule<DataUser>.instance.uin;
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            ReqAuctionNewest request = new ReqAuctionNewest();
            request.sendRequest();
        }
    }
}
