/*
 * Stores the seven-day login reward state from the server message. AddData must run before
 * isPrizeAvailable, because its first call creates the shared static list of seven slots; each
 * later call reuses and overwrites those slots. Day numbers are 1-based, so day n lives at index n
 * - 1.
 */
using System;
using System.Collections.Generic;
using FishStructs;
using JetBrains.Annotations;
using ValbeRo;

namespace QWData
{
    //七日钜惠每日奖励信息
    public class SevenDaysItem 
    {
        public int day;         //第几天
        public uint rewardId1;  //免费奖励Id
        public uint rewardId2;  //付费奖励Id
        public int status1;     //对应免费奖励领取状态
        public int status2;     //对应付费奖励领取状态
        public int rechargeNum; //当日充值
    }

    //七日钜惠数据接口
    public class SevenDaysData
    {
        public List<SevenDaysItem> _itemList = new List<SevenDaysItem>();
    }

    public class DataActivitySevenDays : DataModule<DataActivitySevenDays>
    {
        public string url;

        //当前第几天
        public int _currentDay;

        //活动剩余时间
        public int _countDownTime;

        //今日充值
        public int _currentCharge;

        public bool isActivityEnd = false;

        /// <summary>
        /// Static, so every instance shares one set of seven slots.
        /// </summary>
        public static SevenDaysData _data = null;

        public DateTime recvTime;

        //七日钜惠是否有可领取，有返回true
        public bool isPrizeAvailable()
        {
            // Looks only at today's slot; a status below 2 on either the free or the paid reward
            // counts as claimable.
            if (_data._itemList[_currentDay - 1].status1 < 2 || _data._itemList[_currentDay - 1].status2 < 2)
                return true;

            return false;
        }

        public void AddData(FishStructs.protoNewbeeLoginInfoResponse msg)
        {
            if (_data == null)
            {
                _data = new SevenDaysData();
                for (int d = 0; d < 7; d++) _data._itemList.Add(new SevenDaysItem());
            }
            url = msg.url;
            _countDownTime = (int)msg.leftTime;
            // Clamped to 1..7 so it always indexes a slot: a server value of 0 becomes 1, and 9
            // becomes 7.
            _currentDay = UnityEngine.Mathf.Min(UnityEngine.Mathf.Max(1, (int)msg.currentDay), 7);
            _currentCharge = (int)msg.currentDayRecharge;
            recvTime = DateTime.Now;
            List<NewbeeLoginInfo> list = msg.vecDailyInfo;
            int i = 0;

            foreach (NewbeeLoginInfo _temp in list)
            {
                // Entries are placed by their own day field, not by list position, so day 3 fills
                // index 2 in whatever order entries arrive. Slots with no entry keep their earlier
                // values.
                i = (int)_temp.day - 1;
                _data._itemList[i].day = (int)_temp.day;
                _data._itemList[i].rewardId1 = _temp.rewardId1;
                _data._itemList[i].rewardId2 = _temp.rewardId2;
                _data._itemList[i].status1 = (int)_temp.status1;
                _data._itemList[i].status2 = (int)_temp.status2;
                _data._itemList[i].rechargeNum = (int)_temp.rechargeNum;
            }
        }
    }

}
