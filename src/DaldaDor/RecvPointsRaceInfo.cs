/*
 * Decodes the hall race info response and hands it to the manager, which stores the room ids and
 * reward lists and works out the race status from the times.
 */
using FishStructs;
using QWData;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class RecvPointsRaceInfo : ValbeRo.RecvmsgBase
    {
        public RecvPointsRaceInfo() : base()
        {
        }

	    protected override bool onRecv()
        {
            protoHallCompeteInfoResponse msg = new protoHallCompeteInfoResponse(msgdata);
            PointsRaceManager.instance.OnRecvPointsRaceInfo(msg);
            return true;
        }
    }
}
