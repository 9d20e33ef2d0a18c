/*
 * Runs phone-number password reset and account registration against the verify-code server. Each
 * public entry method stores its inputs in fields, records a ReqType and opens the connection;
 * onConnect then calls the matching private sender. Replies come back through the Recv message
 * handlers or, for the registration code, an HTTP callback; these report the outcome and, on
 * success, raise a UI event and log in with the stored number and password. Only one request is
 * tracked at a time, so a new call replaces any pending one.
 */
using FishStructs;
using LitJson;
using DaldaDor;
using System;
using System.Text;
using UnityEngine;

namespace ValbeRo
{
    public class PwdResetManager : ManagerBase<PwdResetManager, IPwdResetManager>, IPwdResetManager
    {
        /// <summary>
        /// Mirrors the integer codes the server returns for a reset verification-code request; any
        /// other value falls to the default notice in OnRecvGetVerifyCodeResult.
        /// </summary>
        private enum RecvVerifyCodeResult : int
        {
            Success = 0,
            WrongPhoneNum = -1,
            PhoneNumUnBinded = -2,
            Fail = -3
        }

        /// <summary>
        /// Records which request onConnect should send once the verify-code server connection
        /// opens; None means nothing is pending.
        /// </summary>
        private enum ReqType
        {
            None = -1,
            ReqResetPwdVerifyCode = 0,
            ReqResetPwd,
            ReqRegisterAccountVerifyCode,
            ReqRegisterAccount,
        }

        /// <summary>
        /// Inputs from the latest public request, read later by onConnect's senders and DoLogin;
        /// each new request overwrites them, and enterHall resets them to empty strings.
        /// </summary>
        private string _phoneNum = null;
        private string _pwd = null;
        private string _verifyCode = null;
        private ReqType _reqType = ReqType.None;

        #region 重置密码

        #region 请求验证码

        public void ReqResetPwdVerifyCode(string phoneNum)
        {
            // The number is stored first because ReqResetPwdVerifyCode() reads it only after the
            // connection opens.
            _phoneNum = phoneNum;
            ConnectServer(ReqType.ReqResetPwdVerifyCode);
        }

        private void ReqResetPwdVerifyCode()
        {
            ReqPwdResetVerifyCode msg = ReqmsgBase.getNewItem<ReqPwdResetVerifyCode>();
            msg.Req(_phoneNum);
        }

        /// <summary>
        /// 获取验证码结果回调
        /// 结果可能值：
        /// 0：无错误
        /// -1：电话号码错误
        /// -2：电话号码没设置密保手机
        /// -3: 操作失败，请稍后再试
        /// </summary>
        /// <param name="result"></param>
        public void OnRecvGetVerifyCodeResult(int result)
        {
            // Disconnecting also clears _reqType, so a later reconnect to the same server sends
            // nothing until another request is started.
            DisConnectServer();

            // Unknown values still cast without error; for example result 5 matches no member and
            // shows the default notice.
            var code = (RecvVerifyCodeResult)result;

            switch (code)
            {
                case RecvVerifyCodeResult.Success:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130012), null);
                    break;
                case RecvVerifyCodeResult.WrongPhoneNum:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011), null);
                    break;
                case RecvVerifyCodeResult.PhoneNumUnBinded:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130009), null);
                    break;
                case RecvVerifyCodeResult.Fail:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130010), null);
                    break;
                default:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130013), null);
                    break;
            }
        }

        #endregion //请求验证码

        #region 请求重置密码

        /// <summary>
        /// 请求重置密码
        /// </summary>
        /// <param name="phoneNum"></param>
        /// <param name="pwd"></param>
        /// <param name="verifyCode"></param>
        public void ReqResetPwd(string phoneNum, string pwd, string verifyCode)
        {
            _phoneNum = phoneNum;
            _pwd = pwd;
            _verifyCode = verifyCode;

            ConnectServer(ReqType.ReqResetPwd);
        }

        private void ReqResetPwd()
        {
            ReqResetPwd msg = ReqmsgBase.getNewItem<ReqResetPwd>();
            msg.Req(_phoneNum, _pwd, _verifyCode);
        }

        public void OnRecvResetPwd(int result)
        {
            DisConnectServer();

            // Any non-zero result, whatever its value, gets the same failure notice and skips
            // login.
            if (result != 0)
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130014), null);
                return;
            }

            // On success the UI event fires before DoLogin, which logs in with the stored number
            // and new password.
            EventSystem.sendEvent(Event_UI.OnResetPwdSuccess, null);

            DoLogin();
        }
        #endregion //请求重置密码

        #endregion //重置密码

        #region 注册账号

        #region 请求验证码

        public void ReqRegisterAccountVerifyCode(string phoneNum)
        {
            _phoneNum = phoneNum;

            ConnectServer(ReqType.ReqRegisterAccountVerifyCode);
        }

        /// <summary>
        /// Unlike the other requests, this code is fetched over HTTP GET; the socket connection
        /// only triggers it and is closed in the HTTP callback.
        /// </summary>
        private void ReqRegisterAccountVerifyCode()
        {
            var urlMode = new HttpGetMode(URLManager.instance.GetRegisterAccountVerifyCodeUrl(),
                                          string.Empty);

            urlMode.AddCommonParam();
            // countrycode is fixed to "84" and msisdn is the stored number, both added after the
            // common parameters.
            urlMode.AddParam("countrycode", "84");
            urlMode.AddParam("msisdn", _phoneNum);

            var url = urlMode.GetUrl(true);
            HttpClientManager.instance.reqHttpGet(url, 10f, OnRegisterAccountVerifyCodeHttpCallback);
        }

        private void OnReqRegisterAccountVerifyCodeCallback(HttpResult ret, string result)
        {
            DisConnectServer();

            // A transport failure, an empty body or unparsable JSON each return silently after the
            // disconnect, with no notice.
            if (ret != HttpResult.Succ)
            {
                return;
            }

            if (StringTools.IsNullOrEmpty(result))
            {
                return;
            }

            JsonData data = CParseJsonData.ToJsonData(result);
            if (data == null)
            {
                return;
            }

            // The "result" field is compared as a string: the success code, "2" and "3" (same
            // notice) and "5" each show a notice; other codes show nothing.
            String retCode = CParseJsonData.GetString(data, "result");

            if (ErrorCodeDefine.SUCCESS_CODE_STR.Equals(retCode))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130235), null);
            }
            else if (retCode.Equals("2"))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150907), null);
            }
            else if (retCode.Equals("3"))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150907), null);
            }
            else if (retCode.Equals("5"))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130326), null);
            }
        }
        #endregion //请求验证码

        #region 注册账号

        public void ReqRegisterAccount(string phoneNum, string pwd, string verifyCode)
        {
            _phoneNum = phoneNum;
            _pwd = pwd;
            _verifyCode = verifyCode;

            ConnectServer(ReqType.ReqRegisterAccount);
        }

        private void ReqRegisterAccount()
        {
            uint verifyCode;
            // TryParse fails on empty, non-digit or too-large input, e.g. "12a4" or "5000000000",
            // and the code becomes 0.
            if (!uint.TryParse(_verifyCode, out verifyCode))
            {
                verifyCode = 0;
            }

            var msg = new ReqRegisterAccount();
            msg.Request(_phoneNum, _pwd, verifyCode);
        }

        /// <summary>
        /// Result 6 has its own notice, other non-zero results only log a warning, and 0 raises the
        /// success event and logs in.
        /// </summary>
        public void OnRecvRegisterAccount(uint result)
        {
            if (result == 6u)
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130239), null);
            }
            else if (result != 0u)
            {
                UnityEngine.Debug.LogWarning("注册失败");
            }
            else
            {
                EventSystem.sendEvent(Event_UI.OnRegisterAccountSuccess, null);

                DoLogin();
            }
        }

        #endregion //注册账号

        #endregion //注册账号

        /// <summary>
        /// Builds a mobile login from the stored number and password; chgUser is true when
        /// LoginManager already holds a successful login account.
        /// </summary>
        private void DoLogin()
        {
            var account = new LoginAccount();
            account.accountType = ACCOUNT_TYPE.MOBILE;
            account.account = _phoneNum;
            account.passwd = _pwd;
            account.chgUser = !SystemObjectEx.IsNullOrDestroyed(ManagerBase<LoginManager, ILoginManager>.instance.curSuccLoginAccount);

            ManagerBase<LoginManager, ILoginManager>.instance.login(account);

            // enterHall runs after login so the credentials are cleared only once they have been
            // placed in the account object.
            enterHall();
        }

        public override void enterHall()
        {
            _pwd = string.Empty;
            _phoneNum = string.Empty;
            _verifyCode = string.Empty;
            _reqType = ReqType.None;
        }

        #region 网络连接
        private void ConnectServer(ReqType type)
        {
            // _reqType must be set before Connect, since onConnect reads it to pick the request to
            // send.
            _reqType = type;
            ConnectManager.instance.Connect(SEVER_TYPE.VERIFY_CODE_SERVER, true);
        }

        private void DisConnectServer()
        {
            _reqType = ReqType.None;
            ConnectManager.instance.Disconnect(SEVER_TYPE.VERIFY_CODE_SERVER);
        }

        public override void onConnect(ServInfo serv)
        {
            // Connections to other server types are ignored; with _reqType None, no case matches
            // and nothing is sent.
            if (serv.nType != SEVER_TYPE.VERIFY_CODE_SERVER)
            {
                return;
            }

            ReqType type = _reqType;

            switch (type)
            {
                case ReqType.ReqResetPwdVerifyCode:
                    ReqResetPwdVerifyCode();
                    break;

                case ReqType.ReqResetPwd:
                    ReqResetPwd();
                    break;

                case ReqType.ReqRegisterAccountVerifyCode:
                    ReqRegisterAccountVerifyCode();
                    break;

                case ReqType.ReqRegisterAccount:
                    ReqRegisterAccount();
                    break;
            }
        }

        #endregion //网络连接
        #region HTTP回调

        /// <summary>
        /// Passed to reqHttpGet as the completion handler and forwards the result and body
        /// unchanged.
        /// </summary>
        private void OnRegisterAccountVerifyCodeHttpCallback(HttpResult ret, string returnMsg)
        {
            OnReqRegisterAccountVerifyCodeCallback(ret, returnMsg);
        }

        #endregion //HTTP回调
    }
}
