/*
 * Decodes a torpedo use reply and raises the decoded object itself as the UI event payload.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvSendTorpedo : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoUseTorpedoItemResponse data = new FishStructs.protoUseTorpedoItemResponse(msgdata);
            EventSystem.sendEvent(Event_UI.recvSendTorpedoResponse,data);
            return true;
        }


    }
}
