/*
 * Decodes a buy reply, raises it unchanged as the UI event payload, and returns whatever the base
 * handler returns.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvNewBuyItem : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoBuyItemResponse data = new FishStructs.protoBuyItemResponse(msgdata);
            EventSystem.sendEvent(Event_UI.recvBuyPropsResponse,data);

            return base.onRecv();
        }


    }
}
