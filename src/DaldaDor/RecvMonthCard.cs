/*
 * Two receive handlers for month card messages. Each builds a response packet from the raw message
 * data and passes it to MonthCardManager, which updates the stored data. The info handler passes
 * the whole packet. The reward handler passes only its result code. Both return true.
 */
using ValbeRo;

namespace DaldaDor
{
    using DaldaDor = DaldaDor;

    /// <summary>
    /// 接收月卡信息
    /// </summary>
    public class RecvMonthCardInfo : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoUserMonthCardResponse packet = new FishStructs.protoUserMonthCardResponse(msgdata);
            MonthCardManager.instance.OnRecvMonthCardInfo(packet);

            return true;
        }
    }

    /// <summary>
    /// 接收领取月卡奖励信息
    /// </summary>
    public class RecvReceiveMonthCardReward : RecvmsgBase
    {
        protected override bool onRecv()
        {
            // Only the result code is forwarded; MonthCardManager reads 0 as a successful claim.
            FishStructs.protoReceiveMonthCardRewardResponse packet = new FishStructs.protoReceiveMonthCardRewardResponse(msgdata);
            MonthCardManager.instance.OnRecvReceiveMonthCardReward(packet.result);

            return true;
        }

    }
}
