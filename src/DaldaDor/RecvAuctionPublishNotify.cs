/*
 * Applies pushed publish records to Mall items that are already cached and raises a publish-notify
 * event with each updated item.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class RecvAuctionPublishNotify : RecvmsgBase
    {
        public RecvAuctionPublishNotify()
        {
        }

        protected override bool onRecv()
        {
            var notify = new protoSynAuctionPublishInfoNotify(msgdata);

            foreach (var info in notify.auctionPublishInfo)
            {
                var item = DataModule<DataAuction>.instance.getAuctionItem(info.itemId, info.periods, AuctionItemType.Mall);
                // Unlike the share sync, a missing item here is simply skipped and does not
                // trigger a reload request.
                if (item == null)
                {
                    continue;
                }
                item.init(info);
                EventSystem.sendEvent(Event_UI.recvAuctionPublishNotify, item);
            }

            return true;
        }
    }
}
