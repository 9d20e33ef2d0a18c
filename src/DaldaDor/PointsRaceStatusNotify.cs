/*
 * Decodes the server's race status push into a notify message and hands it to the manager, which
 * updates the hall and in-game race state.
 */
using FishStructs;
using QWData;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class PointsRaceStatusNotify : ValbeRo.RecvmsgBase
    {
        public PointsRaceStatusNotify() : base()
        {


        }

	    protected override bool onRecv()
        {
            protoPonitCompeteStatusNotify msg = new protoPonitCompeteStatusNotify(msgdata);
            PointsRaceManager.instance.OnRecvPointsRaceStatusNotify(msg);
            return true;
        }
    }
}
