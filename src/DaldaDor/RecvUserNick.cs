/*
 * Decodes a nick reply and raises only its nick field, not the whole reply, as the UI event
 * payload.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvUserNick: RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoUserNickResponse response = new FishStructs.protoUserNickResponse(msgdata);

            EventSystem.sendEvent(Event_UI.recvUserNickNotify,response.nick);

            return true;
        }
    }
}
