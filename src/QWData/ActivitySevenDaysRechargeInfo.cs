/*
 * Holds one day of a seven-day recharge activity, built from a server struct. Numeric server
 * values are cast to local enums, and the cost and button texts are worked out once in the
 * constructor.
 */
using UnityEngine;
using ValbeRo;

namespace QWData
{
    public class ActivitySevenDaysRechargeInfo
    {
        public enum PrizeStatus
        {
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

        /// <summary>
        /// The server status counts in the order of PrizeStatus; the texts follow the cost and the
        /// status.
        /// </summary>
        public ActivitySevenDaysRechargeInfo(FishStructs.SevenDaysRechargeInfo data)
        {
            day = (int)data.day;
            // The cast checks no range, so a server value outside 0 to 2 gives a status with no
            // named member.
            status = (PrizeStatus)(int)data.status;
            costType = (Currency.CurrencyType)(int)data.costType;
            cost = data.cost;
            rechargeId = data.rechargeId;
            url = data.url;
            costText = string.Format("消耗:{0}{1}", cost, Currency.getCurrency(costType).name);
            switch (status)
            {
                case PrizeStatus.available:
                    btnText = "购买";
                    break;
                case PrizeStatus.hasBought:
                    btnText = "已购买";
                    break;
                // Covers unavailable and any unnamed status value.
                default:
                    btnText = "未开启";
                    break;
            }
        }
    }
}
