using UnityEngine;
using ValbeRo;

namespace QWData
{
    /// <summary>
    /// Per-day entry for the seven-day recharge activity, holding its status, cost and display
    /// texts.
    /// </summary>
    public class ActivitySevenDaysRechargeInfo
    {
        public enum PrizeStatus
        {
            /// <summary>
            /// Order matters: the default value of status is unavailable.
            /// </summary>
            unavailable,
            hasBought,
            available
        }

        public int day;
        public PrizeStatus status;
        public Currency.CurrencyType costType;
        public uint cost;
        public uint rechargeId;
        public string costText;
        public string url;
        public string btnText;
    }
}
