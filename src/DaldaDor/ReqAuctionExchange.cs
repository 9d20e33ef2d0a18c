/*
 * Sends a share request to the game server carrying an item id, a period number and a share count.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionExchange : ValbeRo.ReqmsgBase
    {
        protected protoReqAuctionShare req = new protoReqAuctionShare();

        void sendRequest(uint itemId, uint num, uint count)
        {
            req.itemId = itemId;
            req.periods = num;
            req.shareCount = count;

            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        /// <summary>
        /// count is cast from int to uint, so a negative value wraps; for example, -1 is sent as
        /// 4294967295.
        /// </summary>
        public static void sendReq(uint itemId, uint num, int count)
        {
            ReqAuctionExchange request = new ReqAuctionExchange();
            request.sendRequest(itemId, num, (uint)count);
        }
    }
}
