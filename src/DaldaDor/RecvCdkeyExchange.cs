/*
 * Handles the server's reply to a gift code exchange. A zero result means success: the listed
 * rewards are folded into one reward info, which is passed to the gift key manager. Any other
 * result shows a localized notice chosen by the code.
 */
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 兑换码兑换返回
    /// </summary>
    public class RecvCdkeyExchange : RecvmsgBase
    {
        protected override bool onRecv()
        {
            var msg = new FishStructs.protoUseGiftRespone(msgdata);

            if (msg.result == 0)
            {
                CdKeyRewardInfo info = new CdKeyRewardInfo();
                // Item type 1 is diamonds, type 3 is tickets, and every other type is coins. Each
                // field keeps the quantity of its last matching entry, so coin entries of 100 and
                // then 50 leave coin at 50.
                foreach(var item in msg.rewardList)
                {
                    if (item.itemType == 1) info.diamond = item.quantity;
                    else if (item.itemType == 3) info.ticket = item.quantity;
                    else info.coin = item.quantity;
                }

                info.code = (int)msg.result;

                GiftKeyManager.instance.RecvExchange(info);
            }
            else
            {
                showErrcode((int)msg.result);
            }

            return true;
        }

        /// <summary>
        /// Codes 1 and 4 share one message, and unlisted codes fall through to a general message.
        /// </summary>
        void showErrcode(int code)
        {
            switch (code)
            {
                case 1:
                case 4:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150241));
                    break;
                case 3:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150047));
                    break;
                case 5:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150048));
                    break;
                case 2:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150046));
                    break;
                default:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150049));
                    break;
            }
        }
    }
}
