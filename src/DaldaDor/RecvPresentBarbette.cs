/*
 * Decodes a present reply, copies its result cast to int into a ResultInfo, and raises that as a
 * UI event.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvPresentBarbette : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoPresentResponse response = new FishStructs.protoPresentResponse(msgdata);

            ResultInfo info = new ResultInfo();

            info.result = (int)response.result;

            EventSystem.sendEvent(Event_UI.recvPresentBarbetteNotify, info);

            return true;
        }
    }
}
