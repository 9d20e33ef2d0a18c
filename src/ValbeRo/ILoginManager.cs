/*
 * Login contracts. They cover account kinds, a saved login account with its type, credentials and
 * sign strings, and the login manager that tracks status along with the last successful and last
 * tried accounts. The account manager sets currency, level, profile and signature data from server
 * responses and answers binding and recharge checks.
 */
using UnityEngine;
using FishStructs;
using LanvoVex;
using LitJson;

namespace ValbeRo
{
    /// <summary>
    /// Requesting and changing account info use the codes 1 and 9.
    /// </summary>
    public enum ACCOUNT_INFO_TYPE
    {
        Req_Autograph_Info = 1,
        Change_Autograph_Info = 9,
    }

    /// <summary>
    /// NOT_LOGINED is 0, so a default-initialised value reads as not logged in.
    /// </summary>
    public enum ACCOUNT_TYPE
    {
        NOT_LOGINED = 0,
        GUEST       = 1,
        SDK         = 2,
        MOBILE      = 3,
        WEIXIN      = 4,
        WAN_LE      = 5,
    }


    public interface ILoginAccount
    {
        ACCOUNT_TYPE accountType
        {
            get;
            set;
        }

        int sdkType
        {
            get;
        }

        string account
        {
            get;
            set;
        }

        string passwd
        {
            get;
            set;
        }

        bool chgUser
        {
            get;
        }

        void save();

        string loginQWSign
        {
            get;
            set;
        }

        string loginAliSign
        {
            get;
            set;
        }
    }

    public interface ILoginManager
    {
        LoginStatus status { get; }

        /// <summary>
        /// Kept separately from lastTryLoginAccount.
        /// </summary>
        ILoginAccount curSuccLoginAccount { get; }

        ILoginAccount lastTryLoginAccount { get; }

        /// <summary>
        /// login takes the concrete LoginAccount, while the two properties expose it through
        /// ILoginAccount.
        /// </summary>
        void login(LoginAccount account);

        void Logout();

        bool canChangUser();

        void ChangeUser();

        void AutoRelogin();
    }

    public interface IAccountManger
    {
        //账号
        bool IsSelf(uint uin);

        //设置账户数据
        void SetCoin(uint coin);
        void SetBankCoin(uint bankCoin);
        void SetIcon(string icon);
        void SetAccessToken(string accessToken); //设置token

        int BindAward { get; }

        string TempHeadName { get; set; }


        /// <summary>
        /// These setters take whole server responses, so the account manager reads currency,
        /// recharge and level data directly from them.
        /// </summary>
        void SetUserCurrencyRespone(UserCurrencyRespone msg);
        void SetRechargeRespone(RechargeRespone msg);

        void SetUserLevelResponse(protoUserLevelResponse msg);

        /// <summary>
        /// UpdateUserInfo sends data, an operate code type and a value. OnUpdateUserInfo is the
        /// handler called with the same operate code type.
        /// </summary>
        void UpdateUserInfo(string data, UserInfoUpdateOperateCodeType type, string value);
        void OnUpdateUserInfo(UserInfoUpdateOperateCodeType type);

        //普通账号绑定手机号
        bool CanBindMobile();

        bool isShowFinger { get; set; }

        //是否已绑定手机号
        bool AlreadyBind();

        //是否可修改用户密码
        bool CanChgPasswd();

        //签名相关
        void ReqAutographInfo();
        /// <summary>
        /// Signature handling pairs each request with a handler for its reply: query info, then
        /// change the signature.
        /// </summary>
        void SetAutographInfo(protoQueryAcctInfoResponse msg);
        void ReqChgAutographInfo(string autograph);
        void RecvChgAutographInfo(protoHallUpdateAcctInfoResponse msg);


        //是否可以充值
        bool CanRecharge();

        void RecvInfo(LoginRespone msg);

        void saveHeadImage(string url);
        string getHeadImage();

        bool isVerify { get; set; }
    }
}
