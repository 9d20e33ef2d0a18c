/*
 * Applies pushed share updates to Mall items already in the cache and broadcasts one update event
 * per item, the same way the exchange reply does.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 推送拍卖品
    /// </summary>
    public class RecvAuctionItemsSync : RecvmsgBase
    {
        public RecvAuctionItemsSync()
        {
        }

        protected override bool onRecv()
        {
            var auctionShareInfo = new protoSynAuctionShareInfoNotify(msgdata);

            var needReq = false;
            foreach (var info in auctionShareInfo.auctionShareNotify)
            {
                var item = DataModule<DataAuction>.instance.getAuctionItem(info.itemId, info.periods, AuctionItemType.Mall);
                // An update for an item that is not cached cannot be applied, so it is dropped and
                // the cache is marked as needing a reload.
                if (item == null)
                {
                    needReq = true;
                    continue;
                }

                item.init(info);
                EventSystem.sendEvent(Event_UI.recvAuctionItemsUpdate, item);
            }

            // Only one full Mall reload is requested after the loop, however many updates were
            // dropped.
            if (needReq)
            {
                DataModule<DataAuction>.instance.reqAuctionItems(AuctionItemType.Mall);
            }

            return true;
        }
    }
}
