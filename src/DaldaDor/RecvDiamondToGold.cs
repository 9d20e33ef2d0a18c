/*
 * Parses the diamond-to-gold exchange reply from msgdata and broadcasts its result code as
 * recvDiamondToGoldResult.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvDiamondToGold:RecvmsgBase
    {
        protected override bool onRecv()
        {
            protoRspDiamondExCoin rsp = new protoRspDiamondExCoin(msgdata);
            EventSystem.sendEvent(Event_UI.recvDiamondToGoldResult, rsp.result);
            return true;
        }
    }
}
