/*
 * Sends a recharge id in a BuyRetDiscountGiftRequest, to the game server by default. sendReq is
 * private, so callers go through the static sendRequest, which creates a new instance for each
 * call.
 */
using UnityEngine;
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;
namespace DaldaDor
{
    public class ReqPayResult : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendReq(uint rechargeId)
        {
            _msg.recharge_id = rechargeId;
            send(_msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void sendRequest(uint rechargeId)
        {
            ReqPayResult req = new ReqPayResult();
            req.sendReq(rechargeId);
        }
        private FishStructs.BuyRetDiscountGiftRequest _msg = new FishStructs.BuyRetDiscountGiftRequest();
    }
    
}
