/*
 * Handles the treasure reset reply. A zero result requests fresh treasure detail; any other result
 * shows the localized text whose language key is the result code itself.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvResetTreasure : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoTreasureResetResponse p = new FishStructs.protoTreasureResetResponse(msgdata);

            if (p.nResult == 0)
            {
                //RecvTreasureDetail
                ReqmsgBase.getNewItem<ReqTreasureDetail>().Req();
            }
            else
            {
                //提示重置失败
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(p.nResult));
            }


            return true;
        }
    }
}
