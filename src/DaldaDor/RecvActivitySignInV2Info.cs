/*
 * Turns the received sign-in message data into a protoSigninInfoResponse, stores it in the
 * DataActivitySignInV2 module, then raises recvSignInInfo.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class RecvActivitySignInV2Info : RecvmsgBase
    {
        protected override bool onRecv()
        {
            var msg = new protoSigninInfoResponse(msgdata);
            DataModule<DataActivitySignInV2>.instance.recvSignInInfo(msg);
            EventSystem.sendEvent(Event_Activity.recvSignInInfo, null);
            return true;
        }
    }
}
