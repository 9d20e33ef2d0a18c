/*
 * Builds the registration request, taking version, device, source, channel and current language
 * from shared client state and the phone number, password and numeric code from the caller, then
 * sends it to the verify-code server.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class ReqRegisterAccount : ReqmsgBase
    {
        public ReqRegisterAccount()
        {

        }

        /// <summary>
        /// 验证码为uint类型
        /// </summary>
        /// <param name="phoneNum"></param>
        /// <param name="pwd"></param>
        /// <param name="verifyCode"></param>
        public void Request(string phoneNum, string pwd, uint verifyCode)
        {
            // verifyCode arrives already numeric: PwdResetManager parses the user's text and sends
            // 0 when it is not a valid uint, so leading zeros are lost, e.g. "0042" becomes 42.
            protoRegisterRequest request = new protoRegisterRequest();

            request.version = Singleton<ClientInfo>.instance.verCode;
            request.deviceId = Singleton<ClientInfo>.instance.deviceId;
            request.source = Singleton<ClientInfo>.instance.source;
            request.channel = Singleton<ClientInfo>.instance.channel;
            request.language = (uint)ManagerBase<LanguageManager, ILanguageManager>.instance.getCurLangType().type;

            request.msisdn = phoneNum;
            request.password = pwd;
            request.verifyCode = verifyCode;
            request.reverse2 = string.Empty;

            send(request, SEVER_TYPE.VERIFY_CODE_SERVER);
        }
    }
}
