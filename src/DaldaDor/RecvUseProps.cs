/*
 * Decodes an item use reply and raises the decoded object itself as the UI event payload.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvUseProps : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoUseItemResponse data = new FishStructs.protoUseItemResponse(msgdata);
            EventSystem.sendEvent(Event_UI.recvUsePropsResponse,data);
            return true;
        }


    }
}
