/*
 * Answers a buy-item reply by showing one localized notice and reporting the message handled.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvBuyItem : RecvmsgBase
    {
        protected override bool onRecv()
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150094), null);
            return true;
        }
    }    
}
