/*
 * Wraps an incoming server message as a language response and broadcasts it on the
 * recvLanguageString event, where LanguageManager handles it.
 */
using ValbeRo;

namespace DaldaDor
{
    public class RecvLanguageString : RecvmsgBase
    {
        public RecvLanguageString()
        {
        }

        protected override bool onRecv()
        {
            FishStructs.protoLanguageRespone rspdata = new FishStructs.protoLanguageRespone(msgdata);
            EventSystem.sendEvent(Event_Commen.recvLanguageString, rspdata);
            return true;
        }
    }
}
