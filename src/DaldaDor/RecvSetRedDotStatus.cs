/*
 * Parses the set-red-point response from msgdata and passes its result, cast to int, to
 * RedDotManager, always returning true.
 */
using FishStructs;

namespace DaldaDor
{
    public class RecvSetRedDotStatus : ValbeRo.RecvmsgBase
    {
        public RecvSetRedDotStatus()
        {
        }

        protected override bool onRecv()
        {
            protoSetRedPointStatusResponse response = new protoSetRedPointStatusResponse(msgdata);

            ValbeRo.RedDotManager.instance.RecvSetRedDotStatus((int)response.result);
            return true;
        }
    }
}
