/*
 * Asks the game server for auction item info. Each request is stamped with the current user's uin
 * from DataUser at the time it is sent.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionItems : ValbeRo.ReqmsgBase
    {
        protected protoReqAuctionItemInfo req = new protoReqAuctionItemInfo();

        void sendRequest()
        {
            req.uin = DataModule<DataUser>.instance.uin;
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            ReqAuctionItems request = new ReqAuctionItems();
            request.sendRequest();
        }
    }
}
