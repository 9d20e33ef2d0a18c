/*
 * Pairs a reward id with the lottery result code of one treasure draw.
 */
namespace QWData
{
    public class LotteryResultInfo
    {
        public uint rewardId;
        public LotteryResult result;
    }
}
