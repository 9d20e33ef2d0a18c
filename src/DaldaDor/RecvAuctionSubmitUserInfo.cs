/*
 * Handles the reply to setting a delivery address: it hides the waiting window and shows one of
 * two localized messages.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 返回收货地址
    /// </summary>
    public class RecvAuctionSubmitUserInfo : RecvmsgBase
    {
        public RecvAuctionSubmitUserInfo()
        {
        }

        protected override bool onRecv()
        {
            var ack = new protoRspSetDeliveryAddress(msgdata);

            string message;

            WaitWindow.instance.hide();
            message = string.Empty;

            // Only a result of 0 shows the first message. Any other value, including negative or
            // unknown codes, shows the second.
            if(ack.result == 0)
            {
                message = LanguageManager.getValue(171128035);
            }
            else
            {
                message = LanguageManager.getValue(171128036);
            }

            MessageNotify.instance.showMessageNotify(message);

            return true;
        }
    }
}
