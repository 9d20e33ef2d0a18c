/*
 * Builds a reset verification-code request from the phone number and the client's source and
 * channel, then sends it to the verify-code server once PwdResetManager's connection is up.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class ReqPwdResetVerifyCode : ReqmsgBase
    {
        public ReqPwdResetVerifyCode()
        {

        }

        public void Req(string phoneNum)
        {
            FindPasswdVerifyCodeNewRequest request = new FindPasswdVerifyCodeNewRequest();

            request.source = Singleton<ClientInfo>.instance.source;
            request.channel = Singleton<ClientInfo>.instance.channel;
            request.msisdn = phoneNum;

            send(request, SEVER_TYPE.VERIFY_CODE_SERVER);
        }
    }
}
