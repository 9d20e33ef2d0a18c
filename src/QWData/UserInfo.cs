/*
 * Plain data holders with public fields and no logic. UserInfo carries a player's basic profile,
 * and UserPresentInfo carries gifting limits, which RecvUserPresentInfo fills from a server
 * response and sends out as a UI event.
 */
using UnityEngine;

namespace QWData
{
    /// <summary>
    /// 基本信息数据
    /// </summary>
    public class UserInfo
    {
        public uint uin;
        public uint vip;
        public string nick;
        public string pic;
        public string signature;
    }

    /// <summary>
    /// 用户赠送数据
    /// </summary>
    public class UserPresentInfo
    {
        public uint leftTotalTimes;         //剩余总次数
        public uint leftTodayTimes;         //剩余今日次数
        public uint presentDailyMaxTimes;   //赠送每日次数上限
        public uint presentSingleMaxPoint;  //单个道具赠送次数上限
        public uint curLevelMaxPoint;       //当前vip每日赠送上限
        public uint costPoint;              //一个道具需怜悯值
        public uint leftPresentPriceToday;  //今天可以赠送的道具总价值
        public uint leftPointToday;         //今天可获得道具怜悯值
    }
}
