/*
 * Builds and sends the client's login request to the game server, and handles the authorization
 * and login replies. ReqLoginV2 fills one reused message from the shared client-info singletons
 * and the account. It signs the message with an MD5 digest of its fields, gets a second signature
 * through an Android Java call, stores both on the account, and queues the send with a timeout
 * that offers a relogin. RespAuth lets success-like codes pass quietly; other codes log a failed
 * login and jump to an error scene whose notice and button depend on the error. RespLogin hands
 * the reply to the account manager, registers each listed area, then raises the login-success
 * event and the controller's login hook.
 */
using System;
using System.Text;
using FishStructs;
using ValbeRo;
using QWData;
using UnityEngine;

namespace DaldaDor
{
    /// <summary>
    /// 请求登录V2
    /// </summary>
    public class ReqLoginV2 : ReqmsgBase
    {
        /// <summary>
        /// Created once and assigned to the base msg in the constructor, so every req call
        /// overwrites the same instance; simulator and reserve1 are never set here but still feed
        /// the signature.
        /// </summary>
        private protoAuthorizeReqV2 _loginmsg = new protoAuthorizeReqV2();
        public ReqLoginV2() { msg = _loginmsg; }

        public bool req(ILoginAccount accout)
        {
            // Returns false without sending when the account is null or a destroyed Unity object.
            if (SystemObjectEx.IsNullOrDestroyed(accout)) return false;
            // Fields common to every account type; the branches below set what differs.
            _loginmsg.account = _loginmsg.passwd = _loginmsg.reserve2 = string.Empty;
            _loginmsg.device_id = Singleton<ClientInfo>.instance.deviceId;
            _loginmsg.channel = Singleton<ClientInfo>.instance.channel;
            _loginmsg.source = Singleton<ClientInfo>.instance.source;
            _loginmsg.version = Singleton<ClientInfo>.instance.verCode;
            _loginmsg.clientip = Singleton<ClientInfo>.instance.uIp;
            _loginmsg.language = (byte)ManagerBase<LanguageManager, ILanguageManager>.instance.getCurLangType().type;
            // account_type is 1 for guests, 3 for SDK accounts and 2 otherwise. Only type 2 sends
            // account and password, which stay empty otherwise. SDK accounts replace the device id
            // with the account string, so the signature covers that value.
            if (accout.accountType == ACCOUNT_TYPE.GUEST)
            {
                _loginmsg.new_flag = 1;
                _loginmsg.account_type = 1;
            }
            else if (accout.accountType == ACCOUNT_TYPE.SDK)
            {
                _loginmsg.new_flag = 1;
                _loginmsg.device_id = accout.account;
                _loginmsg.account_type = 3;
            }
            else
            {
                _loginmsg.new_flag = 0;
                _loginmsg.account_type = 2;
                _loginmsg.account = accout.account;
                _loginmsg.passwd = accout.passwd;
            }

            // Whole seconds since 1970-01-01 taken from DateTime.Now; the uint cast drops the
            // fraction, so 1500000000.7 seconds becomes 1500000000.
            var dt = new DateTime(1970, 1, 1, 0, 0, 0);
            _loginmsg.logintime = (uint)(DateTime.Now - dt).TotalSeconds;

            // Must run after every field is set, because QWSign reads them; the result is also
            // kept on the account and used as the input to AliSign.
            _loginmsg.sign = QWSign();
            accout.loginQWSign = _loginmsg.sign;

            accout.loginAliSign = AliSign(_loginmsg.sign);
            // Sends to the game server with a wait value of 10 and OnTimeOut as the callback,
            // returning whatever waitsend reports.
            return waitsend(SEVER_TYPE.GAME_SERVER, 10, OnTimeOut);
        }

        void OnTimeOut()
        {
            // The notice's action is LoginManager's AutoRelogin.
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130328), LoginManager.instance.AutoRelogin);
        }

        /// <summary>
        /// Concatenates the fields in a fixed order plus a constant suffix and returns the MD5 of
        /// that text, so reordering or adding fields changes the digest. Numbers append as decimal
        /// text with no separator, e.g. new_flag 1 and account_type 2 give "12".
        /// </summary>
        private string QWSign()
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.Append(_loginmsg.account)
               .Append(_loginmsg.passwd)
               .Append(_loginmsg.device_id)
               .Append(_loginmsg.channel)
               .Append(_loginmsg.new_flag)
               .Append(_loginmsg.account_type)
               .Append(_loginmsg.source)
               .Append(_loginmsg.version)
               .Append(_loginmsg.clientip)
               .Append(_loginmsg.simulator)
               .Append(_loginmsg.language)
               .Append(_loginmsg.logintime)
               .Append(_loginmsg.reserve1)
               .Append(_loginmsg.reserve2)
               .Append("SIGN_SALT_PLACEHOLDER");
            return GlobalTool.GetMD5(tempBuilder.ToString());
        }

        /// <summary>
        /// Calls AvmpSign on the static "instance" of a Java class and logs both source and result.
        /// Any exception, such as the Java class being unavailable, is logged as a warning and
        /// yields an empty string, so login still proceeds.
        /// </summary>
        private string AliSign(string src)
        {
            try
            {   
                using (AndroidJavaClass jc = new AndroidJavaClass("com.qwbase.fishbase.AliSecurity"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("instance"))
                    {
                        string dst = jo.Call<string>("AvmpSign", src);
                        Debug.Log(string.Format("AliSecurity Sign src = {0}", src));
                        Debug.Log(string.Format("AliSecurity Sign Dest = {0}", dst));
                        return dst;
                    }
                }
            }
            catch (Exception exp)
            {
                Debug.LogWarning(string.Format("AliSign call Faliled!,msg = {0}", exp.Message));
            }

            return string.Empty;
        }
    }

    /////////////////////////recv///////////////////////////////////

    /// <summary>
    /// 授权包
    /// </summary>
    public class RespAuth : RecvmsgBase
    {
        public RespAuth()
        {
        }

        protected override bool onRecv()
        {
            // Automatic game-server reconnection is switched off on every auth reply, whatever the
            // result.
            MonoManagerBase<ConnectManager, IConnectManager>.instance.GameServerAutoReconnect = false;
            protoAuthorizeResp msg = new protoAuthorizeResp(msgdata);
            // Unrecognized errcode values become errUnknow and so reach the generic notice at the
            // end.
            var error = GlobalTool.getEnumValue(msg.errcode, AuthErrorCode.errUnknow);
            // These three codes are accepted: nothing is shown and no failure is logged.
            if (error == AuthErrorCode.errOk
                || error == AuthErrorCode.errFetchCoinFailure
                || error == AuthErrorCode.errAccountBinded)
            {
                return true;
            }

            Singleton<LogManager, ILogManager>.instance.LoginFailed(msg.uin.ToString(), msg.nick);

            if (error == AuthErrorCode.errAccountFault
                || error == AuthErrorCode.errPendingNew
                || error == AuthErrorCode.errSysFault
                || error == AuthErrorCode.errSysForbid
                || error == AuthErrorCode.errDupLogin
                || error == AuthErrorCode.errAccountNotExist)
            {
                // Account-level errors clear the saved login and offer a ChangeUser button only
                // when canChangUser allows it; otherwise they fall through to the notices below.
                if (LoginManager.instance.canChangUser())
                {
                    MainController.instance.JumpErrorScene(() =>
                    {
                        LoginAccount.clearSave();
                        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171030030), LoginManager.instance.ChangeUser);
                        MessageNotify.instance.showNotify(ErrorCodeManager.instance.getErrMsg(msg.errcode, ErrorGroup.AuthErrorCode), string.Empty, false, true);
                    });
                    return true;
                }
            }

            // Item-off and out-of-service errors get a button that runs AutoRelogin; any other
            // failure shows only the message text.
            if (error == AuthErrorCode.errItemOff
                || error == AuthErrorCode.errGameOutService)
            {
                MainController.instance.JumpErrorScene(() =>
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171030031), LoginManager.instance.AutoRelogin);
                    MessageNotify.instance.showNotify(ErrorCodeManager.instance.getErrMsg(msg.errcode, ErrorGroup.AuthErrorCode), string.Empty, false, true);
                });
            }
            else
            {
                MainController.instance.JumpErrorScene(() =>
                {
                    MessageNotify.instance.showNotify(ErrorCodeManager.instance.getErrMsg(msg.errcode, ErrorGroup.AuthErrorCode), string.Empty, false, true);
                });
            }
            // Every path returns true, including failures.
            return true;
        }
    }

    //---------------------------------------------
    public class RespLogin : RecvmsgBase
    {
        public RespLogin()
        {
        }

        protected override bool onRecv()
        {
            var respLogin = new LoginRespone(msgdata);
            if (respLogin != null)
            {
                // Account info is stored and areas added before LoginSucc is raised, so listeners
                // see filled data.
                AccountManger.instance.RecvInfo(respLogin);
                initArea(respLogin);
            }
            else
            {
                return false;
            }

            ValbeRo.EventSystem.sendEvent(Event_Login.LoginSucc, null);

            MainController.instance.mgrFunc.onLogin();
            return true;
        }

        private void initArea(LoginRespone msg)
        {
            // A missing message or area list adds nothing.
            if (msg == null || msg.area_list == null) return;
            foreach (var v in msg.area_list)
            {
                AreaItem item = new AreaItem();
                // Flag 0 gives Normal and flag 2 gives Arena with game id and name. Any other flag
                // leaves type at its default, but the item is still added with its id and note.
                switch (v.area_flags)
                {
                    case 0:
                        item.type = ROOM_TYPE.Normal;
                        break;
                    case 2:
                        item.type = ROOM_TYPE.Arena;
                        item.gameId = v.game_id;
                        item.gameName = v.game_name;
                        break;
                }
                item.areaId = v.area_id;
                item.note = v.area_note;
                DataRoomList.instance.addArea(item);
            }
        }
    }
}
