/*
 * Builds a game server login request from an account, filling guest, SDK or account-and-password
 * fields by account type, and passes it to waitsend for the game server.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class ReqLogin : ValbeRo.ReqmsgBase
    {
        /// <summary>
        /// One request object is shared by every call on this instance; each path sets only its own
        /// fields, so any field a path does not set keeps its value from an earlier call.
        /// </summary>
        private NewLoginRequest _loginmsg = new NewLoginRequest();
        public ReqLogin() { msg = _loginmsg; }

        public bool req(ILoginAccount accout)
        {
            // A null account sends nothing; any account type other than GUEST or SDK goes through
            // the password login.
            if (accout == null)
                return false;

            if (accout.accountType == ACCOUNT_TYPE.GUEST)
            {
                return guestLogin();
            }
            else if (accout.accountType == ACCOUNT_TYPE.SDK)
            {
                return SdkLogin(accout.account, accout.chgUser);
            }
            else
            {
                return login(accout.account, accout.passwd, accout.chgUser);
            }
        }

        private bool login(string accout, string passwd, bool chgUser)
        {
            // Both account and password must be non-empty, otherwise nothing is sent.
            if (string.IsNullOrEmpty(passwd) || string.IsNullOrEmpty(accout))
                return false;

            _loginmsg.new_flag = 0;

            // chg_account_flag is 1 when the account asks to change user, else 0.
            if (chgUser)
                _loginmsg.chg_account_flag = 1;
            else
                 _loginmsg.chg_account_flag = 0;

            _loginmsg.account = accout;
            _loginmsg.passwd = passwd;
            waitsend(ValbeRo.SEVER_TYPE.GAME_SERVER, 0, null);
            return true;
        }

        private bool SdkLogin(string sdkAccount, bool chgUser)
        {
            if (SystemObjectEx.IsNullOrDestroyed(sdkAccount))
                return false;

            _loginmsg.device_id = sdkAccount;

            if (chgUser)
                _loginmsg.chg_account_flag = 1;
            else
                _loginmsg.chg_account_flag = 0;

            waitsend(ValbeRo.SEVER_TYPE.GAME_SERVER, 0, null);
            return true;
        }

        private bool guestLogin()
        {
            _loginmsg.chg_account_flag = 0;
            _loginmsg.new_flag = 1;
            waitsend(ValbeRo.SEVER_TYPE.GAME_SERVER, 0, null);
            return true;
        }
    }
}
