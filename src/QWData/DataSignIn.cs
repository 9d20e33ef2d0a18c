/*
 * Holds the player's latest sign-in status and the configured streak and monthly-total reward
 * activities, and works out the gold a sign-in today would yield. InitSignInActivityList must run
 * before any reward lookup, because the lists stay null until it does. SignInManager replaces the
 * status when a reply arrives. Login and logout reset it to an empty status. GetCanReceiveReward
 * reads today's bit from the status bitmask, and then sums the matching activity rewards, which
 * are resolved through RewardManager.
 */
using System;
using System.Collections.Generic;
using LanvoVex;
using ValbeRo;

namespace QWData
{
    public class SignInStatus
    {
        public long nowTime;
        /// <summary>
        /// 签到连续天数
        /// </summary>
        public int contiTimes;
        /// <summary>
        /// 签到月份总次数
        /// </summary>
        public int totalTimes;
        /// <summary>
        /// 本月到目前为止签到情况详情
        /// </summary>
        public int detail;
    }

    public class SignInReward
    {
        /// <summary>
        /// 签到奖励
        /// </summary>
        public int signInReward;
        /// <summary>
        /// 连续签到奖励
        /// </summary>
        public int contiReward;
        /// <summary>
        /// 累计签到奖励
        /// </summary>
        public int totalReward;
    }

    public class DataSignIn : DataModule<DataSignIn>
    {
        #region Private Variable

        /// <summary>
        /// Replaced wholesale on each status reply, so readers always see one consistent snapshot.
        /// </summary>
        private SignInStatus _signInStatus;
        private List<tDictActivity> _serialSignInActivityList;
        private List<tDictActivity> _totalSignInActivityList;

        #endregion

        #region Public Property

        public SignInStatus SignInStatus
        {
            get { return _signInStatus; }
            set { _signInStatus = value; }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Also resets the status, so a call after a reply has arrived discards that reply.
        /// </summary>
        public void InitSignInActivityList()
        {
            _signInStatus = new SignInStatus();

            _serialSignInActivityList = new List<tDictActivity>(
                DictManager.instance.getConfigsById<tDictActivity>(tDictActivity.ItemDefine.ACT_TYPEID, 5u));
            _totalSignInActivityList = new List<tDictActivity>(
                DictManager.instance.getConfigsById<tDictActivity>(tDictActivity.ItemDefine.ACT_TYPEID, 6u));
        }

        /// <summary>
        /// Returns the gold of the first total-sign-in activity whose ACT_VALUE equals actValue. It
        /// returns 0 when no activity matches or the reward has no data. Duplicate ACT_VALUE
        /// entries after the first are ignored.
        /// </summary>
        public int GetTotalSignInReward(int actValue, bool caculataAntiAddictionProfit = true)
        {
            int count = _totalSignInActivityList.Count;
            for (int i = 0; i < count; i++)
            {
                if (_totalSignInActivityList[i].ACT_VALUE == actValue)
                {
                    return GetGoldReward(_totalSignInActivityList[i].REWARD_ID, caculataAntiAddictionProfit);
                }
            }

            return 0;
        }
        
        /// <summary>
        /// Same first-match lookup as GetTotalSignInReward, but over the streak activities.
        /// </summary>
        public int GetSerialSignInReward(int actValue, bool caculataAntiAddictionProfit = true)
        {
            int count = _serialSignInActivityList.Count;
            for (int i = 0; i < count; i++)
            {
                if (_serialSignInActivityList[i].ACT_VALUE == actValue)
                {
                    return GetGoldReward(_serialSignInActivityList[i].REWARD_ID, caculataAntiAddictionProfit);
                }
            }
            
            return 0;
        }
        
        /// <summary>
        /// A missing reward yields 0 rather than null, so callers can add the results without
        /// checks.
        /// </summary>
        public int GetGoldReward(int rewardID, bool caculataAntiAddictionProfit = true)
        {
            RewardData data = RewardManager.instance.GetReward((uint)rewardID, caculataAntiAddictionProfit);
            
            if (data != null)
            {
                return data.gold;
            }
            
            return 0;
        }

        /// <summary>
        /// Returns 0 once today's bit is set. Otherwise it sums the next streak reward, the next
        /// total reward and a fixed 1000, then scales the sum by the VIP and month-card rates and
        /// truncates it. Example: no matching activities, VIP plus 1.5 and month-card rate 1 give
        /// (int)(1000 * 1.5 * 1) = 1500.
        /// </summary>
        public int GetCanReceiveReward()
        {
            int reward = 0;
            
            if (!GetDayFlag())
            {
                // A streak of 0 skips the streak lookup entirely, so a first-day streak reward is
                // never counted here.
                if (_signInStatus.contiTimes > 0)
                {
                    // Passes false so the anti-addiction adjustment is left out of this preview
                    // figure.
                    reward += GetSerialSignInReward(_signInStatus.contiTimes + 1, false);
                }

                // Like the streak, the monthly total is looked up with today's sign-in
                // added.
                if (_signInStatus.totalTimes > 0)
                {
                    reward += GetTotalSignInReward(_signInStatus.totalTimes + 1, false);
                }
                
                reward += 1000;

                float VipPlus = DataVip.instance.GetVipSignInPlus();
                
                // Both multipliers apply after the base is added. The cast truncates toward zero,
                // so 1234.9 becomes 1234.
                reward = (int)(reward * VipPlus * DataMonthCard.instance.MonthCardSignRate);
                return reward;
            }
            
            return reward;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Treats bit (day - 1) of detail as today's flag, with day 1 as the least significant bit.
        /// Example: detail 5 is binary 101, so days 1 and 3 are set and day 2 is not.
        /// </summary>
        private bool GetDayFlag()
        {
            DateTime now = GlobalTool.UnixTimestampToDateTime(_signInStatus.nowTime);
            
            string trans = Convert.ToString(_signInStatus.detail, 2);
            
            // Left-pads the binary text to 32 characters so that indexing from the end lines up
            // with bit positions. Negative values already produce 32 digits.
            while (trans.Length < 32)
            {
                trans = "0" + trans;
            }
            
            // Counting now.Day characters back from the end selects that day's bit. For day 1,
            // this is the last character.
            string target = trans.Substring(trans.Length - now.Day, 1);
            if (target == "1")
            {
                return true;
            }
            
            return false;
        }
        
        #endregion

        #region Override
        public override void onLogin()
        {
            base.onLogin();
            
            // An empty status has detail 0, so no day counts as signed until a fresh reply
            // arrives.
            _signInStatus = new SignInStatus();
        }

        public override void onLogout()
        {
            base.onLogout();
            
            _signInStatus = new SignInStatus();
        }
        #endregion
    }
}
