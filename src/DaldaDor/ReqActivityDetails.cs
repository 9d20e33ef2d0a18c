/*
 * Sends the activity detail query to the game server. sendRequest creates a new request object,
 * with a freshly constructed message, for each call.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class ReqActivityDetails : ReqmsgBase
	{
		FishStructs.QueryOperateActivityRequest _msg = new FishStructs.QueryOperateActivityRequest();

		void sendReq ()
		{
			send (_msg, SEVER_TYPE.GAME_SERVER);
		}

		public static void sendRequest ()
		{
			var req = new ReqActivityDetails ();
			req.sendReq ();
		}

	}
}
