/*
 * Decodes the dynamic rank response and rebuilds the shared match rank data: own rank, entry list,
 * and which entry is the player's. It then raises userRankSync so listeners such as the rank
 * window can redraw.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;
using QWData;

namespace DaldaDor
{
	/// <summary>
	/// 动态排行榜消息接收
	/// </summary>
	public class RecvMatchRank : RecvmsgBase
	{
		protected override bool onRecv()
		{
			var msg = new protoChallengeDynamicRankResponse(msgdata);
			var data = DataModule<DataMatch>.instance.matchRankData;
			// This is true only when a previous rank existed (non-zero) and the new rank number is
			// smaller. For example, 5 then 3 gives true, while 0 then 3 gives false.
			var isUp = data.selfRank != 0 && data.selfRank != msg.rank && data.selfRank > msg.rank;
			data.selfRank = msg.rank;
			// The list is rebuilt from scratch on every response, so no stale entries remain.
			data.rankList.Clear();
			msg.vecRank.ForEach(item =>
				{
					var info = new MatchRankItem(item);
					info.isSelf = msg.rank == info.rank;
					info.isShowUp = info.isSelf && isUp;
					data.rankList.Add(info);
				});

			EventSystem.sendEvent(Event_GAME.userRankSync, msg);
			return true;
		}
	}
}
