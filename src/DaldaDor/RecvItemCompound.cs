/*
 * Turns an item compound reply into an ItemCompoundRequestInfo carrying the result and the target
 * item type id, then raises it as a UI event.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvItemCompound : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoItemCompoundResponse response = new FishStructs.protoItemCompoundResponse(msgdata);

            ItemCompoundRequestInfo info = new ItemCompoundRequestInfo();
            info.result = response.result;

            info.itemTypeId = response.targetItemTypeId;

            EventSystem.sendEvent(Event_UI.recvItemCompoundNotify, info);

            return true;
        }
    }
}
