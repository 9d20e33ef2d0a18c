/*
 * Tells the game server that the user has left the auction by sending a quit notification carrying
 * the current uin.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionStopSync : ValbeRo.ReqmsgBase
    {
        protected protoSynUserQuitAuctionNotify req = new protoSynUserQuitAuctionNotify();

        void sendRequest()
        {
            req.uin = DataModule<DataUser>.instance.uin;
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            ReqAuctionStopSync request = new ReqAuctionStopSync();
            request.sendRequest();
        }
    }
}
