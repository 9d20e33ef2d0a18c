/*
 * Asks the game server for the auction rules. The request has no fields set; each sendReq builds a
 * new request object and sends it.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionHelpContent : ValbeRo.ReqmsgBase
    {
        protected protoReqGetAuctionRule req = new protoReqGetAuctionRule();

        void sendRequest()
        {
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            ReqAuctionHelpContent request = new ReqAuctionHelpContent();
            request.sendRequest();
        }
    }
}
