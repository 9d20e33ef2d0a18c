/*
 * Builds a purchase request with the player's uin and the chosen recharge id, then sends it to the
 * game server.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class ReqBuyVipPackage : ReqmsgBase
	{
		public ReqBuyVipPackage() : base()
		{
		}

		public void req(uint rechargeID)
		{
			BuyRetDiscountGiftRequest req = new BuyRetDiscountGiftRequest();
			req.uin = DataUser.instance.uin;
			req.recharge_id = rechargeID;

			send(req, ValbeRo.SEVER_TYPE.GAME_SERVER);
		}
	}
}
