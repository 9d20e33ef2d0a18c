/*
 * Copies the result, item type id and type from an item wear reply into a BarbetteWearResultInfo
 * and raises it as a UI event, changing no stored state.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvItemWear : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoItemWearResponse response = new FishStructs.protoItemWearResponse(msgdata);

            BarbetteWearResultInfo info = new BarbetteWearResultInfo();

            info.result = response.result;
            info.itemTypeId = response.itemTypeId;
            info.type = response.type;

            EventSystem.sendEvent(Event_UI.recvItemWearNotify, info);

            return true;
        }
    }
}
