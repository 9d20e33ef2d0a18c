/*
 * Handles the status reply: hides the wait window, parses the response, and passes the current key
 * and status to the manager.
 */
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvSharpTimeGiftStatus : RecvmsgBase
    {
        protected override bool onRecv()
        {
            WaitWindow.instance.hide();
            FishStructs.QuerySharpTimeGiftRespone rsp = new FishStructs.QuerySharpTimeGiftRespone(msgdata);
            // The manager updates the data module, where status 0 marks the current slot
            // claimable, and then raises a UI event.
            ManagerBase<SharpTimeGiftManager, ISharpTimeGiftManager>.instance.SetCurGiftStatus((int)rsp.act_key, rsp.status);
            return true;
        }
    }
}
