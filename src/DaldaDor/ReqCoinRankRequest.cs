/*
 * Sends a coin leaderboard request to the game server; CoinRankPanel calls it when it has no
 * cached data.
 */
using ValbeRo;
namespace DaldaDor
{
	public class ReqCoinRankRequest:ReqmsgBase
	{
		

		public ReqCoinRankRequest()
		{

		}

		/// <summary>
		/// 请求
		/// </summary>
		public void Request()
		{
			FishStructs.CoinRankRequest msg = new FishStructs.CoinRankRequest ();
			// The uin is read from the DataUser singleton at call time.
			msg.uin = QWData.DataModule< QWData.DataUser >.instance.uin;
			send (msg,SEVER_TYPE.GAME_SERVER);
		}
	}
}
