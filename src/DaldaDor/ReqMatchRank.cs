/*
 * Sends a dynamic rank request for one room and schedule to the game server. Each static call
 * builds a fresh request object and fills and sends its message.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
	/// <summary>
	/// 请求动态排行榜
	/// </summary>
	public class ReqMatchRank : ReqmsgBase
	{
		private protoChallengeDynamicRankRequest _msg = new protoChallengeDynamicRankRequest();

		void sendRequest(uint roomId, uint scheduleId)
		{
			_msg.roomId = roomId;
			_msg.scheduleId = scheduleId;
			send(_msg, SEVER_TYPE.GAME_SERVER);
		}

		public static void sendReq(uint roomId, uint scheduleId)
		{
			var pkt = new ReqMatchRank();
			pkt.sendRequest(roomId, scheduleId);
		}
	}
}
