/*
 * Sends a reward leaderboard request to the game server, stamped with the current user's uin.
 */
using ValbeRo;
namespace DaldaDor
{
	public class ReqRewardRankRequest:ReqmsgBase
	{
		public ReqRewardRankRequest()
		{
			
		}

		/// <summary>
		/// 请求
		/// </summary>
		public void Request()
		{
			FishStructs.protoOARRankRequest msg = new FishStructs.protoOARRankRequest ();
			msg.uin = QWData.DataModule< QWData.DataUser >.instance.uin;
			// The message goes to the game server connection, like the other rank requests.
			send (msg,SEVER_TYPE.GAME_SERVER);
		}
	}
}
