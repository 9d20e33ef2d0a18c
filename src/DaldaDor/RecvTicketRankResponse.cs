/*
 * Decodes the ticket rank reply into a RankDataModel the same way, one cell per list entry in
 * server order, then sets the player's own rank.
 */
using ValbeRo;
using FishStructs;
using QWData;
namespace DaldaDor
{
	public class RecvTicketRankResponse: RecvmsgBase
	{
		public RecvTicketRankResponse()
		{
		}
		
		protected override bool onRecv ()
		{
			TicketRankRespone response = new TicketRankRespone (msgdata);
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
				// TicketRankPanel listens for this event and redraws with the model.
				EventSystem.sendEvent(Event_UI.recvTicketRankGottenNotify, model);
			}
			return base.onRecv ();
		}
	}
}
