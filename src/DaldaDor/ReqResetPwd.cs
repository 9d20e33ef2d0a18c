/*
 * Sends a password-reset request to the verify-code server with the phone number, new password and
 * verification code, the code kept as text, plus the client's source and channel.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class ReqResetPwd : ReqmsgBase
    {
        public ReqResetPwd()
        {

        }

        public void Req(string phoneNum, string pwd, string verifyCode)
        {
            ResetPasswdNewRequest request = new ResetPasswdNewRequest();

            request.source = Singleton<ClientInfo>.instance.source;
            request.channel = Singleton<ClientInfo>.instance.channel;
            request.msisdn = phoneNum;
            request.new_passwd = pwd;
            request.verify_code = verifyCode;

            send(request, SEVER_TYPE.VERIFY_CODE_SERVER);
        }
    }
}
