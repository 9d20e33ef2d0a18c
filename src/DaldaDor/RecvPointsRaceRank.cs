/*
 * Decodes a rank response and hands it to the manager, which sends it on as either a current-rank
 * or a history event, depending on its type.
 */
using ValbeRo;
using UnityEngine;
using FishStructs;

namespace DaldaDor{
	public class RecvPointsRaceRank	: ValbeRo.RecvmsgBase
	{
		public RecvPointsRaceRank () : base()
		{
		}

		protected override bool onRecv ()
        {
            protoHallCompeteRankResponse msg = new protoHallCompeteRankResponse(msgdata);
            PointsRaceManager.instance.OnRecvPointsRaceRank(msg);
            return true;
		}
    }
}
