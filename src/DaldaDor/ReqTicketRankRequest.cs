/*
 * Sends a ticket leaderboard request to the game server; TicketRankPanel calls it when it has no
 * cached data.
 */
using ValbeRo;
namespace DaldaDor
{
	public class ReqTicketRankRequest:ReqmsgBase
	{
		public ReqTicketRankRequest()
		{
		}
		
		/// <summary>
		/// 请求
		/// </summary>
		public void Request()
		{
			FishStructs.TicketRankRequest msg = new FishStructs.TicketRankRequest ();
			msg.uin = QWData.DataModule< QWData.DataUser >.instance.uin;
			send (msg,SEVER_TYPE.GAME_SERVER);
		}
	}
}
