/*
 * Parses the activity prize-info reply and stores it in DataPrizeDraw, which replaces the prize
 * list and restarts the countdown. It then raises an event with no payload, so listeners read the
 * stored data.
 */
using System.Runtime.CompilerServices;
using ValbeRo;
using QWData;
using FishStructs;

namespace DaldaDor
{
    /// <summary>
    /// 处理返回活动抽奖奖品信息请求
    /// </summary>
    public class RecvActivityPrizeDrawPrizes : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvActivityPrizeDrawPrizes()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            protoSevenDaysRechargeInfoResponse msg = new protoSevenDaysRechargeInfoResponse(msgdata);
            DataPrizeDraw.instance.setActivityInfo(msg);
            EventSystem.sendEvent(Event_Activity.recvSevenDaysRechargeInfo, null);

            return true;
        }
    }
}
