/*
 * Asks the server to check a recharge. sendRequest builds a fresh request, writes the id into its
 * own RechargeCheckExRequest and sends it through the base send, which targets the game server by
 * default.
 */
using UnityEngine;
using ValbeRo;
using System.Runtime.CompilerServices;
namespace DaldaDor
{
	public class ReqCheckRecharge : ReqmsgBase
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendReq(uint rechargeId)
        {
            _msg.recharge_id = rechargeId;
            send(_msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void sendRequest(uint rechargeId)
        {
            ReqCheckRecharge req = new ReqCheckRecharge();
            req.sendReq(rechargeId);
        }

        private FishStructs.RechargeCheckExRequest _msg = new FishStructs.RechargeCheckExRequest();
    }
   
}
