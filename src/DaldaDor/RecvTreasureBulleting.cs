/*
 * Handles the treasure notice reply. It passes the notice list to HappyWealthManager to build the
 * bullet text, then raises the bulleting-received UI event so listeners can refresh.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvTreasureBulleting : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoTreasureNoticeResponse p = new FishStructs.protoTreasureNoticeResponse(msgdata);

            HappyWealthManager.instance.SetHappyWealthBullet(p.vecNoticeList);
            ValbeRo.EventSystem.sendEvent(Event_UI.RecHappyWealthBulletingRespone);


            return true;
        }
    }
}
