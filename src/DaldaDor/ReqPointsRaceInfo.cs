/*
 * Builds the hall race info request for the current user and sends it to the game server; the
 * reply comes back through the info receive handler.
 */
using FishStructs;
using ValbeRo;
using QWData;
using UnityEngine;

namespace DaldaDor
{
	public class ReqPointsRaceInfo : ValbeRo.ReqmsgBase
    {

        public ReqPointsRaceInfo() : base()
        {

        }

        public void Req()
        {
            protoHallCompeteInfoRequest req = new protoHallCompeteInfoRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            send(req, SEVER_TYPE.GAME_SERVER);
        }
	}

}
