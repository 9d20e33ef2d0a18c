/*
 * Raises a payload-free UI event as soon as the message arrives, leaving its body unread.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvUseTelFareItemRespone:RecvmsgBase
    {
        protected override bool onRecv()
        {
            EventSystem.sendEvent(Event_UI.recvUseTelFareItemRespone, null);
            return true;
        }
    }
}
