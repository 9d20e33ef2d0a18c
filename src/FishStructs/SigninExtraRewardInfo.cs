/*
 * Links a day to a rewardId, with its own status.
 */
namespace FishStructs
{
    public class SigninExtraRewardInfo
    {
        public uint day;
        public uint rewardId;
        public uint status;
    }
}
