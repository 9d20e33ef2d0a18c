/*
 * Requests a wealth ranking from the server and turns the response into a WealthRankData of ranked
 * entries, which it broadcasts as a UI event. Missing avatar or signature fields get localized
 * defaults, and the current user's position is recorded when found.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using QWData;
using DaldaDor;

namespace ValbeRo
{
	/// <summary>
	/// 综合排行榜管理器
	/// </summary>
	public class MultipleRankManager : MonoManagerBase<MultipleRankManager, IMultipleRankManager>, IMultipleRankManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 构造函数
		/// </summary>
		public MultipleRankManager()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 请求财富榜数据
		/// </summary>
		public void ReqWealthRank(MULTIPLE_RANK_TYPE type)
		{
			// The request object comes from ReqmsgBase's getNewItem pool rather than being
			// constructed directly.
			ReqmsgBase.getNewItem<ReqWealthRank>().Req (type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 接收财富榜消息
		/// </summary>
		/// <param name="msg"></param>
		public void OnRecvWealthRank(FishStructs.protoWealthRankResponse msg)
		{
			var wealthRankData = new WealthRankData ();
			wealthRankData.type = (MULTIPLE_RANK_TYPE)msg.type;
			var count = msg.infoList.Count;
			MultipleRankCellInfo item = null;
			for (int i = 0; i < count; i++)
			{
				item = new MultipleRankCellInfo ();
				// Rank is taken from the list position, not from the message: index 0 becomes rank
				// 1. This relies on the server sending entries in rank order.
				item.rank = i + 1;
				item.uin = (int)msg.infoList [i].uin;
				item.name = msg.infoList [i].nick;
				item.headName = msg.infoList [i].pic;
				// An empty or null avatar and signature are each replaced by a localized default.
				if (string.IsNullOrEmpty (item.headName))
				{
					item.headName = LanguageManager.getValue (130142);
				}
				item.score = (long)msg.infoList [i].wealth;
				item.vipLevel = (int)msg.infoList[i].vip;
				item.rankType = wealthRankData.type;
				item.signature = msg.infoList [i].signature;
				if (string.IsNullOrEmpty (item.signature))
				{
					item.signature = LanguageManager.getValue (150862);
				}
				// myRank stays 0 if the current user's uin is not in the list. If the uin appears
				// more than once, the last match wins.
				if (item.uin == DataModule<DataUser>.instance.uin)
				{
					wealthRankData.myRank = item.rank;
				}
				wealthRankData.rankInfoList.Add (item);
			}
			// Listeners get the full data object, including an empty list when infoList has no
			// entries.
			EventSystem.sendEvent (Event_UI.OnRecvWealthRankInfo, wealthRankData);
		}
	}
}
