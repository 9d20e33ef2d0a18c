/*
 * Raises a UI event with no payload on receipt, without reading the message body.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvUseObjectItemRespone:RecvmsgBase
    {
        protected override bool onRecv()
        {
            EventSystem.sendEvent(Event_UI.recvUseObjectItemRespone, null);
            return true;
        }
    }
}
