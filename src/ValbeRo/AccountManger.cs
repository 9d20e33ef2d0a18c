/*
 * Keeps the signed-in user's account data in the shared DataUser module current from server
 * replies and answers account-permission questions for the UI. Profile changes take two steps:
 * UpdateUserInfo records the intended new value for each change type and sends the request, then
 * OnUpdateUserInfo applies that recorded value when the server confirms it and drops it. Most
 * setters raise recvUpdateAccountInfo so views refresh. Pending changes and the verify flag last
 * one session and are cleared on logout, while the head image URL is stored locally under a key
 * built from the user's uin.
 */
using QWData;
using DaldaDor;
using System;
using UnityEngine;
using FishStructs;
using System.Collections.Generic;

namespace ValbeRo
{
    public class AccountManger : ManagerBase<AccountManger, IAccountManger>, IAccountManger
    {
        /// <summary>
        /// Pending new values keyed by change type, written by UpdateUserInfo and consumed by
        /// OnUpdateUserInfo; a second request of the same type before its reply replaces the first
        /// value.
        /// </summary>
        Dictionary<UserInfoUpdateOperateCodeType, string> _dictChgValue = new Dictionary<UserInfoUpdateOperateCodeType, string>();
        private string _tempHeadName;
        public string TempHeadName
        {
            get { return _tempHeadName; }
            set { _tempHeadName = value; }
        }


        public int BindAward
        {
            get { return 10000; }
        }

        /// <summary>
        /// Copies each login field into DataUser without raising any event; the reply's money and
        /// ticket fields become diamond and lottery.
        /// </summary>
        public void RecvInfo(LoginRespone msg)
        {
            DataModule<DataUser>.instance.nick = msg.nick;
            DataModule<DataUser>.instance.totalRechge = msg.total_recharge;
            DataModule<DataUser>.instance.finfishGuide = msg.newbie_flag;
            DataModule<DataUser>.instance.signin = msg.signin;
            DataModule<DataUser>.instance.email = msg.mail;
            DataModule<DataUser>.instance.vipLevel = msg.vip;
            DataModule<DataUser>.instance.coin = msg.coin;
            DataModule<DataUser>.instance.diamond = msg.money;
            DataModule<DataUser>.instance.bankCoin = msg.bank_coin;
            DataModule<DataUser>.instance.deviceId = msg.device_id;
            DataModule<DataUser>.instance.mobile = msg.mobile;
            DataModule<DataUser>.instance.uin = msg.uin;
            DataModule<DataUser>.instance.trumpetCount = msg.trumpet;
            DataModule<DataUser>.instance.lottery = msg.ticket;
            DataModule<DataUser>.instance.source = msg.source;
            DataModule<DataUser>.instance.account = msg.account;
        }

        /// <summary>
        /// Clears pending changes and the verify flag before the base logout runs, so both start
        /// empty for the next login.
        /// </summary>
        public override void onLogout()
        {
            _dictChgValue.Clear();
            _isVerify = false;

            base.onLogout();
        }

        public bool IsSelf(uint uin)
        {
            return DataModule<DataUser>.instance.uin == uin;
        }

        /// <summary>
        /// Of the balance setters here, only a coin change raises recvCoinChange; SetBankCoin
        /// updates the value without any event.
        /// </summary>
        public void SetCoin(uint coin)
        {
            DataModule<DataUser>.instance.coin = coin;
            EventSystem.sendEvent(Event_Commen.recvCoinChange, null);
        }

        public void SetBankCoin(uint bankCoin)
        {
            DataModule<DataUser>.instance.bankCoin = bankCoin;
        }

        /// <summary>
        /// An empty icon leaves the current picture in place.
        /// </summary>
        public void SetIcon(string icon)
        {
            if (icon.IsNullOrEmpty())
                return;
            DataModule<DataUser>.instance.pic = icon;
        }

        public void SetAccessToken(string accessToken)
        {
            // An empty token leaves the stored token unchanged.
            if (!accessToken.IsNullOrEmpty())
                DataModule<DataUser>.instance.AccessToken = accessToken;
        }

        public void SetUserCurrencyRespone(UserCurrencyRespone msg)
        {
            DataModule<DataUser>.instance.coin = msg.coin;
            DataModule<DataUser>.instance.diamond = msg.money;
            DataModule<DataUser>.instance.lottery = msg.ticket;
            DataModule<DataUser>.instance.trumpetCount = msg.trumpet;
            EventSystem.sendEvent(Event_Commen.recvUpdateAccountInfo, null);
        }

        /// <summary>
        /// Besides updating balances, total recharge and VIP level, a recharge reply asks the
        /// mystery shop manager to send its accelerate order before views are told to refresh.
        /// </summary>
        public void SetRechargeRespone(RechargeRespone msg)
        {
            DataModule<DataUser>.instance.coin = msg.coin;
            DataModule<DataUser>.instance.totalRechge = msg.total_recharge;
            DataModule<DataUser>.instance.diamond = msg.money;
            DataModule<DataUser>.instance.lottery = msg.ticket;
            DataModule<DataUser>.instance.vipLevel = msg.vip;
            MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.SendAccelerateOrder();
            EventSystem.sendEvent(Event_Commen.recvUpdateAccountInfo, null);
        }

        public void SetUserLevelResponse(protoUserLevelResponse msg)
        {
            DataModule<DataUser>.instance.level = msg.level;
            DataModule<DataUser>.instance.exp = msg.exp;
            // The reply's needExp is stored as totalExp.
            DataModule<DataUser>.instance.totalExp = msg.needExp;
            EventSystem.sendEvent(Event_Commen.recvUpdateAccountInfo, null);
        }

        /// <summary>
        /// Records what OnUpdateUserInfo should apply once the server confirms, then sends data,
        /// type and value unchanged.
        /// </summary>
        public void UpdateUserInfo(string data, UserInfoUpdateOperateCodeType type, string value)
        {
            if (type == UserInfoUpdateOperateCodeType.BindPhone)
            {
                // For binding, value carries two '|' parts and only the second is kept, joined
                // with data: data "A" and value "x|B" store "A|B", which OnUpdateUserInfo later
                // splits into mobile "A" and password "B". Any other part count records nothing,
                // but the request is still sent.
                string[] values = value.Split('|');
                if (values.Length == 2)
                    _dictChgValue[type] = string.Format("{0}|{1}", data, values[1]);
            }
            // A password change sends the old password as data and the new one as value: the new
            // one is what the saved login keeps.
            else if (type == UserInfoUpdateOperateCodeType.UpdatePassword)
            {
                _dictChgValue[type] = value;
            }
            else
            {
                // Every other type keeps data as the value to apply.
                _dictChgValue[type] = data;
            }

            ReqUpdateUserInfo req = new ReqUpdateUserInfo();
            req.req(data, type, value);
        }

        /// <summary>
        /// Applies the recorded value for a confirmed change, removes it, then broadcasts
        /// recvUpdateAccountInfo with the type so listeners can tell which change finished; the
        /// event fires even when nothing was recorded.
        /// </summary>
        public void OnUpdateUserInfo(UserInfoUpdateOperateCodeType type)
        {
            string tempObj = getChgTempInfo(type);

            switch (type)
            {
                case UserInfoUpdateOperateCodeType.UpdatePassword:
                    ManagerBase<LoginManager, ILoginManager>.instance.curSuccLoginAccount.passwd = tempObj;
                    ManagerBase<LoginManager, ILoginManager>.instance.curSuccLoginAccount.save();
                    break;
                case UserInfoUpdateOperateCodeType.UpdateNick:
                    if (tempObj.IsNullOrEmpty())
                        tempObj = getChgTempInfo(UserInfoUpdateOperateCodeType.UpdatNickNew);
                    DataModule<DataUser>.instance.nick = tempObj;
                    break;
                case UserInfoUpdateOperateCodeType.UpdateHead:
                    DataModule<DataUser>.instance.pic = tempObj;
                    EventSystem.sendEvent(Event_Commen.recvUpdateAccountInfo, null);
                    EventSystem.sendEvent(Event_UI.recvUserChangeHead, null);
                    break;

                case UserInfoUpdateOperateCodeType.BindPhone:
                {
                    // A missing entry yields an empty string, whose Split gives one part, so the
                    // accounts are left untouched.
                    string[] values = tempObj.Split('|');
                    if (values.Length != 2)
                        break;
                    DataModule<DataUser>.instance.mobile = values[0];
                    // Both the current successful account and the last tried account switch to
                    // mobile login with the bound number and password; only the current one is
                    // saved here.
                    ILoginAccount curAccount = ManagerBase<LoginManager, ILoginManager>.instance.curSuccLoginAccount;
                    curAccount.account = values[0];
                    curAccount.passwd = values[1];
                    curAccount.accountType = ACCOUNT_TYPE.MOBILE;
                    curAccount.save();
                    ILoginAccount lastAccount = ManagerBase<LoginManager, ILoginManager>.instance.lastTryLoginAccount;
                    lastAccount.accountType = ACCOUNT_TYPE.MOBILE;
                    lastAccount.account = curAccount.account;
                    lastAccount.passwd = curAccount.passwd;
                    ManagerBase<LoginManager, ILoginManager>.instance.curSuccLoginAccount.passwd = values[1];
                    break;
                }
                default:
                    break;
            }
            _dictChgValue.Remove(type);

            EventSystem.sendEvent(Event_Commen.recvUpdateAccountInfo, type);
        }

        /// <summary>
        /// Returns string.Empty for a type with no pending value, so callers can Split or test it
        /// without a null check.
        /// </summary>
        private string getChgTempInfo(UserInfoUpdateOperateCodeType type)
        {
            if (!_dictChgValue.ContainsKey(type))
                return string.Empty;

            return _dictChgValue[type];
        }

        /// <summary>
        /// Binding is offered only to users with no mobile number who did not log in through WEIXIN
        /// or WAN_LE.
        /// </summary>
        public bool CanBindMobile()
        {
            if(Singleton<ClientInfo>.instance.loginType == (int)ACCOUNT_TYPE.WEIXIN)
                return false;
            if(!DataModule<DataUser>.instance.mobile.IsNullOrEmpty())
                return false;
            if (Singleton<ClientInfo>.instance.loginType == (int)ACCOUNT_TYPE.WAN_LE)
                return false;
            return true;
                
        }

        /// <summary>
        /// Bound means a non-empty mobile number, whatever the login type.
        /// </summary>
        public bool AlreadyBind()
        {
            if (!DataModule<DataUser>.instance.mobile.IsNullOrEmpty())
                return true;
            return false;
        }

        public bool CanChgPasswd()
        {
            // Password changes are refused for the same two login types that cannot bind a mobile.
            if (Singleton<ClientInfo>.instance.loginType == (int)ACCOUNT_TYPE.WEIXIN ||
                Singleton<ClientInfo>.instance.loginType == (int)ACCOUNT_TYPE.WAN_LE)
                return false;
            return true;
        }

        #region auto_graph
        public void ReqAutographInfo() 
        {
            ReqAutographInfo req = ReqmsgBase.getNewItem<ReqAutographInfo>();
            // Query type 1 is the autograph; SetAutographInfo ignores replies of any other type.
            req.req(1);
        }

        public void SetAutographInfo(protoQueryAcctInfoResponse msg)
        {
            if (msg.type == 1)
            {
                DataModule<DataUser>.instance.autograph = msg.data;
                EventSystem.sendEvent(Event_Commen.recvAutographInfo, null);
            }
        }

        public void ReqChgAutographInfo(string autograph) 
        {
            ReqChgAutographInfo req = ReqmsgBase.getNewItem<ReqChgAutographInfo>();
            req.req(9, autograph);
        }

        public void RecvChgAutographInfo(protoHallUpdateAcctInfoResponse msg)
        {
            // Only a type 9 reply with result 0 updates the autograph; otherwise the old text
            // stays and no event is raised.
            if (msg.type == 9 && msg.result == 0)
            {
		        DataModule<DataUser>.instance.autograph = msg.value;
                EventSystem.sendEvent(Event_Commen.recvAutographInfo, null);
            }
        }

        #endregion

        //true 可以购买
        public bool CanRecharge()
        {
            // When this switch flag returns true, the real-name checks are skipped and recharge is
            // always allowed.
            if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME_RECHARGE, false))
            {
                return true;
            }

            // Minors get a notice and are refused; adults pass; any other status shows a notice
            // whose callback opens the real-name tab of the account panel.
            if (DataModule<DataRealName>.instance.getData().status == RealNameStatus.Nonage)
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101700), null);
                return false;
            }

            if (DataModule<DataRealName>.instance.getData().status == RealNameStatus.Adult)
            {
                return true;
            }

            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101701), ShowRealName);
            return false;
        }

        void ShowRealName()
        {
            WindowManager.CreateWindow<AccountPanel>(false, true, true, AccountPanel.SelectedAccountToggleType.RealName);
        }

        /// <summary>
        /// Set at each login from CanBindMobile and settable by callers afterward.
        /// </summary>
        bool _isShowFinger;
        public bool isShowFinger
        {
            get { return _isShowFinger; }
            set { _isShowFinger = value; }
        }

        public override void onLogin()
        {
            base.onLogin();
            // Evaluated after base.onLogin, so it reflects DataUser and ClientInfo as they stand
            // at that point.
            _isShowFinger = CanBindMobile();
        }

        string HeadImageKey()
        {
            // Per-user key: uin 42 gives "HeadImageUrl42", so different accounts on one device
            // keep separate URLs.
            return "HeadImageUrl" + DataModule<DataUser>.instance.uin;
        }

        public void saveHeadImage(string url)
        {
            // Empty URLs are not saved, so an earlier saved URL survives.
            if (!url.IsNullOrEmpty())
                SettingTool.save(HeadImageKey(), url);
        }

        public string getHeadImage()
        {
            // Returns an empty string when nothing was saved for this uin.
            return SettingTool.readString(HeadImageKey(), string.Empty);
        }

        /// <summary>
        /// Reset here only on logout; otherwise it changes only through the isVerify setter.
        /// </summary>
        bool _isVerify;
        public bool isVerify
        {
            get { return _isVerify; }
            set { _isVerify = value; }
        }

    }
}
