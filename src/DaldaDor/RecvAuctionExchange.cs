/*
 * Handles the server's reply to an auction share exchange. It hides the waiting window, turns the
 * numeric result into a localized message and shows it, then applies each share notification to
 * the matching cached Mall item. Notifications whose item is not cached are skipped. If any were
 * skipped, the Mall item list is requested again once after the loop.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class RecvAuctionExchange : RecvmsgBase
    {
        /// <summary>
        /// Members are numbered implicitly from 0 (OK) to 7 (off) and are matched against the
        /// server's raw result code.
        /// </summary>
        private enum AuctionShareResult
        {
            eAuctionShareResult_OK,
            eAuctionShareResult_sysErr,
            eAuctionShareResult_noEnoughCurrency,
            eAuctionShareResult_singleShareLimit,
            eAuctionShareResult_noEnoughShare,
            eAuctionShareResult_onPublish,
            eAuctionShareResult_periodsErr,
            eAuctionShareResult_off
        }

        public RecvAuctionExchange()
        {
        }

        protected override bool onRecv()
        {
            var shareAck = new protoRspAuctionShare(msgdata);
            WaitWindow.instance.hide();
            var message = string.Empty;
            // The cast accepts any integer, so a code with no named member, such as 9, reaches the
            // default branch.
            var result = (AuctionShareResult) shareAck.result;
            switch (result)
            {
                case AuctionShareResult.eAuctionShareResult_OK:
                    message = LanguageManager.getValue(171130001);
                    break;
                case AuctionShareResult.eAuctionShareResult_sysErr:
                    message = LanguageManager.getValue(171130002);
                    break;
                // Not-enough-currency and every unknown code share one message: a result of 2 or
                // of 12 both show key 171130009.
                case AuctionShareResult.eAuctionShareResult_noEnoughCurrency:
                default:
                    message = LanguageManager.getValue(171130009);
                    break;
                case AuctionShareResult.eAuctionShareResult_singleShareLimit:
                    message = LanguageManager.getValue(171130004);
                    break;
                case AuctionShareResult.eAuctionShareResult_noEnoughShare:
                    message = LanguageManager.getValue(171130005);
                    break;
                case AuctionShareResult.eAuctionShareResult_onPublish:
                    message = LanguageManager.getValue(171130006);
                    break;
                case AuctionShareResult.eAuctionShareResult_periodsErr:
                    message = LanguageManager.getValue(171130007);
                    break;
                case AuctionShareResult.eAuctionShareResult_off:
                    message = LanguageManager.getValue(171130008);
                    break;
            }

            MessageNotify.instance.showMessageNotify(message);

            // The flag is set here rather than requesting inside the loop, so several missing
            // items cause only one reload request.
            var needReq = false;

            foreach (var notify in shareAck.auctionShareNotify)
            {
                var item = DataModule<DataAuction>.instance.getAuctionItem(notify.itemId, notify.periods, AuctionItemType.Mall);
                if (item == null)
                {
                    needReq = true;
                    continue;
                }

                // Each known item is updated in place, and the update is broadcast separately with
                // that item as payload.
                item.init(notify);
                EventSystem.sendEvent(Event_UI.recvAuctionItemsUpdate, item);
            }

            if (needReq)
            {
                // 更新下数据
                DataModule<DataAuction>.instance.reqAuctionItems(AuctionItemType.Mall);
            }

            return true;
        }
    }
}
