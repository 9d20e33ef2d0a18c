/*
 * Sends a diamond-to-gold exchange request to the game server, building a new instance for each
 * call.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class ReqDiamondToGold:ReqmsgBase
    {
        private protoReqDiamondExCoin req = new protoReqDiamondExCoin();
        
        private void sendRequest(long count)
        {
            // Only the low 32 bits of count survive this cast.
            req.diamond = (uint) count;
            send(this.req, SEVER_TYPE.GAME_SERVER);
        }
        
        public static void sendReq(long count)
        {
            var req = new ReqDiamondToGold();
            req.sendRequest(count);
        }

    }
}
