/*
 * Parses a registration response from the received message data, passes its unsigned result code
 * to PwdResetManager.OnRecvRegisterAccount and returns true.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvRegisterAccount : RecvmsgBase
    {
        public RecvRegisterAccount()
        {

        }

        protected override bool onRecv()
        {
            protoRegisterResponse response = new protoRegisterResponse(msgdata);
            
            ManagerBase<PwdResetManager, IPwdResetManager>.instance.OnRecvRegisterAccount(response.result);

            return true;
        }
    }
}
