/*
 * Holds month card state on the client. This includes the days left, whether today's reward has
 * been claimed, the reward list and the sign discount rates. SetMonthCardInfo rebuilds this state
 * from server reward entries. It first clears the old list, then copies each entry and turns a
 * Type_Sign amount into a rate in ten-thousandths. The display rate is always updated. The rate
 * used for real costs changes only while a card is active. init sets both rates to 1, meaning no
 * discount. clear and onLogout set them back to 1.
 */
using System.Collections.Generic;

namespace QWData
{
    public class MonthCardRewardItem
    {
        public MonthCardRewardType type;
        public uint num;
    }

    public class MonthCardInfo
    {
        public int leftDay;
        /// <summary>
        /// A value of 0 means the reward has not been claimed yet, which is what HasReward tests.
        /// </summary>
        public int isReceive;
        public List<MonthCardRewardItem> infoList = new List<MonthCardRewardItem>();

        public bool HasMonthCard
        {
            get
            {
                // Zero or negative days left both count as having no card.
                return leftDay > 0;
            }
        }

        public bool HasReward
        {
            get
            {
                return isReceive == 0;
            }
        }

        public void Clear()
        {
            leftDay = 0;
            infoList.Clear();
            isReceive = 0;
        }
    }

    public class DataMonthCard : DataModule<DataMonthCard>
    {
        private double monthCardRechargeId;
        /// <summary>
        /// 月卡对应的充值id
        /// </summary>
        public double MonthCardRechargeId
        {
            get { return monthCardRechargeId; }
            set { monthCardRechargeId = value; }
        }

        private MonthCardInfo monthCardInfo;
        /// <summary>
        /// 月卡信息
        /// </summary>
        public MonthCardInfo MonthCard
        {
            get { return monthCardInfo; }
            set { monthCardInfo = value; }
        }

        private double monthCardSignRate;
        /// <summary>
        /// 月卡子弹折扣率
        /// </summary>
        public double MonthCardSignRate
        {
            get { return monthCardSignRate; }
            set { monthCardSignRate = value; }
        }

        private double showMonthCardSignRate;
        /// <summary>
        /// 月卡折扣显示之用
        /// </summary>
        public double ShowMonthCardSignRate
        {
            get { return showMonthCardSignRate; }
            set { showMonthCardSignRate = value; }
        }

        public override void init()
        {
            MonthCardRechargeId = -1;
            MonthCard = new MonthCardInfo();
            MonthCardSignRate = 1f;
            ShowMonthCardSignRate = 1f;
            base.init();
        }

        /// <summary>
        /// The reward list and both rates are reset here. leftDay and isReceive are not reset, so
        /// SetMonthCardInfo assigns them straight after calling clear.
        /// </summary>
        public override void clear()
        {
            MonthCard.infoList.Clear();
            base.clear();
            ShowMonthCardSignRate = 1f;
            MonthCardSignRate = 1f;
            MonthCardRechargeId = 1f;
        }

        public override void onLogout()
        {
            base.onLogout();
            clear();
        }

        /// <summary>
        /// 初始化月卡信息
        /// </summary>
        public void SetMonthCardInfo(int leftDay, int isRecvice, List<FishStructs.MonthCardRewardInfo> infoList)
        {
            clear();//先清除老的
            // leftDay is set before the loop so that HasMonthCard inside the loop reflects the new
            // server value.
            MonthCard.leftDay = leftDay;
            MonthCard.isReceive = isRecvice;
            foreach (var item in infoList)
            {
                MonthCardRewardItem monthCardItem = new MonthCardRewardItem();
                monthCardItem.type = (MonthCardRewardType)item.type;
                monthCardItem.num = item.num;
                MonthCard.infoList.Add(monthCardItem);

                // When several Type_Sign entries are present, the last one decides both rates.
                if (monthCardItem.type == MonthCardRewardType.Type_Sign)
                {
                    //转盘折扣显示用的   //10000 1
                    ShowMonthCardSignRate = monthCardItem.num / 10000f;

                    //要真实发消耗的折扣(特殊月卡折扣除外)
                    if (MonthCard.HasMonthCard)
                    {
                        MonthCardSignRate = monthCardItem.num / 10000f;
                    }
                }
            }
        }
    }
}
