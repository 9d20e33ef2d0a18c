/*
 * Phone-based reset-password and register-account flows. Each flow requests a verify code and then
 * submits phone, password and code. Reset results arrive as int; the registration result arrives
 * as uint.
 */
using UnityEngine;

namespace ValbeRo {
    public interface IPwdResetManager {
        void ReqResetPwdVerifyCode(string phoneNum);
        void OnRecvGetVerifyCodeResult(int result);
        void ReqResetPwd(string phoneNum, string pwd, string verifyCode);
        void OnRecvResetPwd(int result);

        void ReqRegisterAccountVerifyCode(string phoneNum);
        void ReqRegisterAccount(string phoneNum, string pwd, string verifyCode);
        void OnRecvRegisterAccount(uint result);

    }
}
