/*
 * Decodes the reward rank reply from msgdata and copies each entry's nick, rank and score into a
 * new RankDataModel, keeping the server's order. It then sets the player's own rank and broadcasts
 * the model as the reward rank notify event.
 */
using ValbeRo;
using FishStructs;
using QWData;
namespace DaldaDor
{
	public class RecvRewardRankResponse: RecvmsgBase
	{	

		public RecvRewardRankResponse()
		{	
		}

		protected override bool onRecv ()
		{
			protoOARRankRespone response = new protoOARRankRespone (msgdata);
			if(null != response)
			{
				RankDataModel model = new RankDataModel();
				for (int i = 0; i <response.rank_list.Count;i++)
				{
					RankDataCellModel cellModel=new RankDataCellModel();
					cellModel.Nick=response.rank_list[i].nick;
					cellModel.Rank=(int)response.rank_list[i].rank;
					cellModel.Score=response.rank_list[i].score;
					model.RankDataCellList.Add(cellModel);
				}
				model.MyRank=(int)response.rank;
				EventSystem.sendEvent(Event_UI.recvRewardRankGottenNotify, model);
			}
			// Base handling runs whether or not the event was sent, and its result is returned.
			return base.onRecv ();
		}
	}
}
