/*
 * Holds the logged-in user's profile, balances, progress and access token as one shared DataModule
 * instance that handlers read and write directly. init creates the gift info object, clear writes
 * defaults back, and onLogout calls clear before the base logout logic. clear skips autograph,
 * UserGiftInfo and FishRewardTicketNum, so those keep their values across a logout.
 */
using UnityEngine;
using ValbeRo;

// 用户信息
namespace QWData
{
    public class DataUser : DataModule<DataUser>
    {
        /// <summary>
        /// These defaults match what clear writes back, so a cleared instance reads like a new one
        /// apart from the fields clear skips.
        /// </summary>
        private uint _uin = 0; private string _nick = string.Empty; private string _pic = string.Empty;
        private string _mobile = string.Empty; private uint _level = 0; private ulong _exp = 0;
        private ulong _totalExp = 0; private uint _coin = 0; private uint _bankCoin = 0;
        private uint _totalRechge = 0; private uint _diamond = 0; private uint _lottery = 0; private uint _vipLevel = 0;
        private string _deviceId = string.Empty; private string _account = string.Empty; private uint _source = 0;
        private string _email = string.Empty;
        private uint _signin = 0;

		private uint _finfishGuide = 0;
        private uint _trumpetCount = 0;
        private string _autograph="";

        // 授权是否合法的标志
        private bool _isLegal = false;

        public uint uin { set{ _uin = value;} get{ return _uin; } }
        public string nick { set{ _nick = value;} get{ return _nick; } }
        public string pic { set{ _pic = value;} get{ return _pic; } }
        public string mobile { set{ _mobile = value;} get{ return _mobile; } }
        /// <summary>
        /// coin and bankCoin are unsigned 32-bit values, so a negative amount cannot be stored in
        /// them.
        /// </summary>
        public uint coin { set { _coin = value; } get { return _coin; } }
        public uint bankCoin { set { _bankCoin = value; } get { return _bankCoin; } }
        public uint totalRechge { set { _totalRechge = value; } get { return _totalRechge; } }
        public uint diamond { set { _diamond = value; } get { return _diamond; } }
        public uint lottery { set { _lottery = value; } get { return _lottery; } }
        public uint vipLevel { set { _vipLevel = value; } get { return _vipLevel; } }
        public string deviceId { set{ _deviceId = value;} get{ return _deviceId; } }
        public string account { set{ _account = value;} get{ return _account; } }
        public uint source { set { _source = value; } get { return _source; } }
        public string email { set{ _email = value;} get{ return _email; } }
        public uint signin { set { _signin = value; } get { return _signin; } }
		public uint finfishGuide { set { _finfishGuide = value; } get { return _finfishGuide; } }
        public uint trumpetCount { set { _trumpetCount = value; } get { return _trumpetCount; } }
        public string autograph { set{ _autograph = value;} get{ return _autograph; } }
        /// <summary>
        /// Reads false after any clear until something sets it again.
        /// </summary>
        public bool isLegal { set { _isLegal = value; } get { return _isLegal; } }

        // 等级表里的level
        public uint level
        {
            set { _level = value; }
            get { return _level; }
        }

        /// <summary>
        /// exp and totalExp are 64-bit unsigned, wider than the 32-bit currency fields.
        /// </summary>
        public ulong exp
        {
            set { _exp = value; }
            get { return _exp; }
        }

        public ulong totalExp
        {
            set { _totalExp = value; }
            get { return _totalExp; }
        }

        /// <summary>
        /// Starts as an empty string, and clear restores it to empty rather than null.
        /// </summary>
        private string AccessToken__u = ""; 
        public string AccessToken{set{AccessToken__u=value;}get{return AccessToken__u;}}

        /// <summary>
        /// Only UserGiftInfo is created here; every other field takes its declared default.
        /// </summary>
        public override void init()
        {
            UserGiftInfo = new NewUserGiftInfo();
        }

        public override void clear()
        {
            _uin = 0; _nick = string.Empty; _pic = string.Empty; _level = 0; _mobile = string.Empty; _coin = 0; _bankCoin = 0;
            _totalExp = 0; _totalRechge = 0; _vipLevel = 0; _exp = 0; _diamond = 0; _lottery = 0;
            _deviceId = string.Empty; _account = string.Empty; _source = 0; _email = string.Empty; _signin = 0;
			_finfishGuide = 0; _trumpetCount = 0; _isLegal = false;
            this.AccessToken = string.Empty;
        }


        /// <summary>
        /// Null until init runs, and clear does not reset it, so the object survives a logout.
        /// </summary>
        private NewUserGiftInfo UserGiftInfo__u; 
        public NewUserGiftInfo UserGiftInfo{set{UserGiftInfo__u=value;}get{return UserGiftInfo__u;}}

        /// <summary>
        /// Zero by default and overwritten by RecvQueryVipFishReward. clear leaves it untouched.
        /// </summary>
        private uint FishRewardTicketNum__u; 
        public uint FishRewardTicketNum{set{FishRewardTicketNum__u=value;}get{return FishRewardTicketNum__u;}}

        /// <summary>
        /// The base logout runs only after the fields have been reset.
        /// </summary>
        public override void onLogout()
        {
            clear();
            base.onLogout();
        }

        /// <summary>
        /// Adds nothing beyond the base behavior.
        /// </summary>
        public override void enterHall()
        {
            base.enterHall();
        }
    }

}
