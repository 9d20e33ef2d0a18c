/*
 * Decodes a sign-up response and passes the whole message as the hall sign-up event's parameter,
 * leaving handling to listeners.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvSignUp : ValbeRo.RecvmsgBase
    {
        protected override bool onRecv()
        {
            protoChallengeSignUpResponse msg = new protoChallengeSignUpResponse(this.msgdata);

            EventSystem.sendEvent(Event_Hall.recvMatchSignUp,msg);

            return true;
        }
    }
}
