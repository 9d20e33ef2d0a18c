/*
 * Holds buy_num beside limit_num and buy_flag, and nothing here compares them.
 */
namespace FishStructs
{
    public class RechargeInfo
    {
        public uint recharge_id;
        public uint buy_num;
        public uint limit_num;
        public uint buy_flag;
    }
}
