using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class ReqActivityDetails : ReqmsgBase
	{
		FishStructs.QueryOperateActivityRequest _msg;

		/// <summary>
		/// Sends _msg, which is never assigned here.
		/// </summary>
		void sendReq ()
		{
			send (_msg, SEVER_TYPE.GAME_SERVER);
		}

		/// <summary>
		/// Each call builds a fresh request object.
		/// </summary>
		public static void sendRequest ()
		{
			var req = new ReqActivityDetails ();
			req.sendReq ();
		}

	}
}
