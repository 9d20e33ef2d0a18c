/*
 * Anti-addiction status kinds, plus a manager contract that receives online-time notifications,
 * exposes the current status and adjusts profit amounts.
 */
using FishStructs;

namespace ValbeRo
{
    public enum AntiAddictionStatusType
    {
        None = 0,
        OneHour = 1,	//禁止一小时(每日22点到次日8点受影响)
        TwoHour = 2,    //禁止两小时
        HalfProfit = 3, //收益减半
        NullProfit = 4,  //收益为0(每日22点到次日8点受影响)
    }

    public interface IAntiAddictionManager
    {
        bool InAntiStatus
        {
            get;
        }

        AntiAddictionStatusType AntiAddictionStatus
        {
            get;
        }

        void OnRecvAntiAddictionStatus(protoUserTotalOnlineNotify msg);

        void ShowAntiAddictionNotify();

        /// <summary>
        /// Separate long and int overloads let callers adjust either width without casting.
        /// </summary>
        long CaculateAntiAddictionProfit(long num);

        int CaculateAntiAddictionProfit(int num);
    }
}
