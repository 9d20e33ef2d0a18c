/*
 * Handles the game server's reply to a gift claim: parses the response and broadcasts only its
 * result code as a UI event.
 */
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvReceiveSharpTimeGift : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.ReceiveSharpTimeGiftRespone rsp = new FishStructs.ReceiveSharpTimeGiftRespone(msgdata);
            EventSystem.sendEvent(Event_UI.recvSharpTimeGfitResponse, rsp.result);
            return true;
        }
    }
}
