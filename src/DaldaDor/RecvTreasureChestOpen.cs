/*
 * Handles the chest-open reply. A zero result triggers a new treasure detail request; any other
 * result is shown as the localized message whose language key equals the result code.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvTreasureChestOpen : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoTreasureOpenResponse p = new FishStructs.protoTreasureOpenResponse(msgdata);

            if (p.nResult == 0)
            {
                //RecvTreasureDetail
                ReqmsgBase.getNewItem<ReqTreasureDetail>().Req();
            }
            else
            {
                //提示开启失败
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(p.nResult));
            }


            return true;
        }
    }
}
