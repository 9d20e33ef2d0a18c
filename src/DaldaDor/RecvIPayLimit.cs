/*
 * Decodes the pay-limit reply from msgdata and broadcasts only its status field as a
 * recvIPayLimitResponse UI event.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvIPayLimit : RecvmsgBase
    {
        protected override bool onRecv ()
        {
            protoIappPayLimitResp msg = new protoIappPayLimitResp(msgdata);
            EventSystem.sendEvent(Event_UI.recvIPayLimitResponse, msg.status);
            return true;
        }
    }    
}
