/*
 * Asks the game server for the auctions in progress. Each request carries the uin that DataUser
 * holds when it is sent.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionOnGoing : ValbeRo.ReqmsgBase
    {
        protected protoReqAuctionOnGoing req = new protoReqAuctionOnGoing();

        void sendRequest()
        {
            req.uin = DataModule<DataUser>.instance.uin;
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            ReqAuctionOnGoing request = new ReqAuctionOnGoing();
            request.sendRequest();
        }
    }
}
