/*
 * Decodes a present check reply and raises a PresentCheckInfo holding its result cast to int and
 * its value as a UI event.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvPresentBarbetteCheck : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoPresentCheckResponse response = new FishStructs.protoPresentCheckResponse(msgdata);

            PresentCheckInfo info = new PresentCheckInfo();

            info.result = (int)response.result;

            info.value = response.value;

            EventSystem.sendEvent(Event_UI.recvPresentBarbetteCheckNotify, info);

            return true;
        }
    }
}
