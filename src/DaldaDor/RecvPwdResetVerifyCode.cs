/*
 * Handles the server reply to a password-reset verification code request: parses the received
 * message data and hands its result code to PwdResetManager.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvPwdResetVerifyCode : RecvmsgBase
    {
        public RecvPwdResetVerifyCode()
        {

        }

        protected override bool onRecv()
        {
            FindPasswdVerifyCodeNewRespone response = new FindPasswdVerifyCodeNewRespone(msgdata);

            ManagerBase<PwdResetManager, IPwdResetManager>.instance.OnRecvGetVerifyCodeResult(response.result);

            return true;
        }

    }
}
