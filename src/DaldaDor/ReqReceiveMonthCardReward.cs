/*
 * Builds a month-card reward request holding the current user's uin and sends it to the game
 * server. The uin is read from DataUser when Req runs.
 */
using System.Runtime.CompilerServices;
using ValbeRo;
using QWData;

namespace DaldaDor
{
	/// <summary>
	/// 领取月卡奖励请求
	/// </summary>
	public class ReqReceiveMonthCardReward : ReqmsgBase
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 构造函数
		/// </summary>
		public ReqReceiveMonthCardReward()
		{
		}

		/// <summary>
		/// 请求
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Req()
		{
			var req = new FishStructs.protoReceiveMonthCardRewardRequest ();
			req.uin = DataUser.instance.uin;
			send (req, SEVER_TYPE.GAME_SERVER);
		}
	}
}
