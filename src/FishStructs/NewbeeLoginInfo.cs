/*
 * Per-day record holding two reward ids, each with its own status field, plus rechargeNum.
 */
namespace FishStructs
{
    public class NewbeeLoginInfo
    {
        public uint day;
        public uint rewardId1;
        public uint status1;
        public uint rewardId2;
        public uint status2;
        public uint rechargeNum;
    }
}
