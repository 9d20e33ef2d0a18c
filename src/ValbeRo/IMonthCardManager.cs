/*
 * Month card contract that pairs info and reward requests with their receive handlers. The reward
 * reply is an int result.
 */
using FishStructs;
using QWData;

namespace ValbeRo
{
    public interface IMonthCardManager
    {
        void ReqMonthCardInfo();

        void OnRecvMonthCardInfo(protoUserMonthCardResponse msg);

        void ReqReceiveMonthCardReward();

        void OnRecvReceiveMonthCardReward(int result);
    }
}
