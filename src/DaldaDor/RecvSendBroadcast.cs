/*
 * Turns the game server's reply to a broadcast request into a SendBroadcastResultInfo holding the
 * result code and cooldown, then raises recvSendBroad so listeners such as TrumpetWindow can
 * react.
 */
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class RecvSendBroadcast : RecvmsgBase
    {
        public RecvSendBroadcast()
        {

        }

        protected override bool onRecv()
        {
            FishStructs.protoSendBroadcastResponse vResInfo = new FishStructs.protoSendBroadcastResponse(msgdata);

            SendBroadcastResultInfo vInfo = new SendBroadcastResultInfo();
            vInfo.result = vResInfo.result;
            vInfo.coolCd = vResInfo.cd;

            EventSystem.sendEvent(Event_Commen.recvSendBroad, vInfo);
            
            return true;
        }
    }
}
