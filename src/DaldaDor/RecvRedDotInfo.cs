/*
 * Parses a red point status response from msgdata and forwards its redPointStatus to
 * RedDotManager, always reporting the message handled.
 */
using FishStructs;

namespace DaldaDor
{
    public class RecvRedDotInfo : ValbeRo.RecvmsgBase
    {
        public RecvRedDotInfo()
        {
        }

        protected override bool onRecv()
        {
            protoGetRedPointStatusResponse reponse = new protoGetRedPointStatusResponse(msgdata);
            ValbeRo.RedDotManager.instance.RecvRedDotInfo(reponse.redPointStatus);
            return true;
        }
    }
}
