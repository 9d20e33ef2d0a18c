/*
 * Requests one page of published auction items of a given type. The request carries the current
 * uin, the type enum cast to uint and a starting index.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionPublish : ValbeRo.ReqmsgBase
    {
        protected protoReqAuctionPublish req = new protoReqAuctionPublish();

        void sendRequest(uint type, uint index)
        {
            req.uin = DataModule<DataUser>.instance.uin;
            req.type = type;
            // index is the position where the requested list starts; 0 asks for the list from its
            // beginning.
            req.indexBegin = index;
            
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq(AuctionItemType type, uint index)
        {
            ReqAuctionPublish request = new ReqAuctionPublish();
            request.sendRequest((uint)type, index);
        }
    }
}
