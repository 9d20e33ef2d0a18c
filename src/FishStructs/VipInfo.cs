/*
 * Defines two parallel VIP tables as public-field classes. VIP_INFO_EX repeats every VIP_INFO
 * field and adds present_limit_daily and present_limit_everytime. The classes share no base type,
 * so turning one into the other means copying each field by hand.
 */
namespace FishStructs
{
    public class VIP_INFO
    {
        public uint id;
        public uint level;
        public uint exp;
        public uint exp_interval;
        public string reward;
        public uint fish_conversion;
        public uint conversion_lottery;
        public uint seven_reward;
        public uint match_plus;
        public uint privileges;
        public uint permutation;
        public uint seven_describe;

        public uint signin_plus;
        public uint oar;
        public uint oar_times;
        public uint remittance_times;
        public uint present_coin_tax;
    }

    public class VIP_INFO_EX
    {
        public uint id;
        public uint level;
        public uint exp;
        public uint exp_interval;
        public string reward;
        public uint fish_conversion;
        public uint conversion_lottery;
        public uint seven_reward;
        public uint match_plus;
        public uint privileges;
        public uint permutation;
        public uint seven_describe;	// 会员每日赠礼个数

        public uint signin_plus;
        public uint oar;
        public uint oar_times;
        public uint remittance_times;
        public uint present_coin_tax;

        /// <summary>
        /// These two limits exist only in the EX class, so code holding a VIP_INFO has no such
        /// values.
        /// </summary>
        public uint present_limit_daily;
        public uint present_limit_everytime;
    }            
}
