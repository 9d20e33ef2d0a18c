/*
 * Room entry whose beginTime, endTime and gunlist are strings. costCoin, costTicket, costMoney and
 * the costItems string sit side by side, and no rule here combines them.
 */
namespace FishStructs
{
    public class VipRoomInfo
    {
        public uint roomId;
        public string beginTime;
        public string endTime;
        public uint vip;
        public uint level;
        public uint minCoin;
        public string gunlist;
        public string roomName;
        public string url;
        public uint stayTime;
        public uint costCoin;
        public uint costTicket;
        public uint costMoney;
        public string costItems;
        public string reserve1;
    }
}
