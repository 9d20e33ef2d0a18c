/*
 * Decodes the treasure chest lottery response and maps its error code onto LotteryResult, falling
 * back to Unknow for a code with no match. It then broadcasts that result and the reward id as a
 * UI event.
 */
using QWData;
using ValbeRo;

public class RecvGetTreasure
    :RecvmsgBase
{
    //////////////////////////////////////////////////////////////////////////
    // rev function
    protected override bool onRecv( )
    {
        FishStructs.protoTreasureChestLotteryResponse response = new FishStructs.protoTreasureChestLotteryResponse(msgdata);
        LotteryResultInfo info = new LotteryResultInfo();
        info.result = GlobalTool.getEnumValue<LotteryResult>((int)response.error_code, LotteryResult.Unknow);
        info.rewardId = response.rewardid;

        EventSystem.sendEvent(Event_UI.recvGetTreasureResponse,info);

        return true;
    }
}
