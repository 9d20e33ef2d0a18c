/*
 * Builds a package query request holding only the player's uin and sends it to the game server.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class ReqVipPackage : ReqmsgBase
	{
		public ReqVipPackage() : base()
		{
		}
		
		public void req()
		{
			QueryDiscountGiftExRequest requestData = new QueryDiscountGiftExRequest();
			requestData.uin = DataUser.instance.uin;

			send(requestData, SEVER_TYPE.GAME_SERVER);
		}
	}
}
