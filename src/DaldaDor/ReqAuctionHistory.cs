/*
 * Asks the game server for the auction history of a single item id. Each call to sendReq builds a
 * new request object.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionHistory : ValbeRo.ReqmsgBase
    {
        protected protoReqAuctionHistory req = new protoReqAuctionHistory();

        void sendRequest(uint itemId)
        {
            req.itemId = itemId;

            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq(uint itemId)
        {
            ReqAuctionHistory request = new ReqAuctionHistory();
            request.sendRequest(itemId);
        }
    }
}
