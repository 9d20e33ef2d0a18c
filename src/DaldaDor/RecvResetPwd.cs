/*
 * Parses a password-reset response from the received message data and forwards its integer result
 * to PwdResetManager.OnRecvResetPwd, where zero means success.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvResetPwd : RecvmsgBase
    {
        public RecvResetPwd()
        {

        }

        protected override bool onRecv()
        {
            ResetPasswdNewRespone response = new ResetPasswdNewRespone(msgdata);

            ManagerBase<PwdResetManager, IPwdResetManager>.instance.OnRecvResetPwd(response.result);

            return true;
        }
    }
}
