/*
 * Turns a received coin-rank message into a RankDataModel, with the player's own rank plus one
 * cell per ranked entry in list order, then sends it to UI listeners as recvCoinRankGottenNotify.
 */
using ValbeRo;
using FishStructs;
using UnityEngine;

namespace DaldaDor
{
	public class RecvCoinRankResponse : RecvmsgBase
	{
        protected override bool onRecv()
        {
			base.onRecv();
			CoinRankRespone respone = new CoinRankRespone(msgdata);
			QWData.RankDataModel model = new QWData.RankDataModel ();
			// Any rank of 0 or above makes HasData report true for this model.
			model.MyRank = (int)respone.rank;

			for(int i = 0; i < respone.rank_list.Count; i ++)
			{
				QWData.RankDataCellModel cell = new QWData.RankDataCellModel ();
				cell.Rank = (int)respone.rank_list [i].rank;
				cell.Nick = respone.rank_list [i].nick;
				cell.Score = respone.rank_list [i].score;
				model.RankDataCellList.Add (cell);
			}

			EventSystem.sendEvent (Event_UI.recvCoinRankGottenNotify, model);
			return true;
        }
	}
}
