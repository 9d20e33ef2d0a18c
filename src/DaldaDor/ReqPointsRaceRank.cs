/*
 * Builds a rank request for the current user and sends it to the game server; the manager supplies
 * the room id it stored from the last info response.
 */
using FishStructs;
using ValbeRo;
using QWData;
using UnityEngine;

namespace DaldaDor{
	public class ReqPointsRaceRank : ValbeRo.ReqmsgBase
	{

		public ReqPointsRaceRank () : base()
		{
		}

		public void Req(uint roomId , int scheduleId , int type)
        {
            protoHallCompeteRankRequest req = new protoHallCompeteRankRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            req.roomId = roomId;
            // The schedule id and type arrive as int and are cast to uint for the message fields.
            req.scheduleId = (uint)scheduleId;
            req.type = (uint)type;
            send(req, SEVER_TYPE.GAME_SERVER);
        }
	}

}
