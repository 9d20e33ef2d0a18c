/*
 * Adds published auction items to the list named by the reply's own type field and raises the
 * shared list event. An extra start event is raised only for the Mine type.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 返回拍卖过的商品
    /// </summary>
    public class RecvAuctionPublish : RecvmsgBase
    {
        public RecvAuctionPublish()
        {
        }

        protected override bool onRecv()
        {
            var publish = new protoRspAuctionPublish(msgdata);

            // Unlike the other list receivers, this one does not clear the target list first, so
            // items are appended to what is already cached.
            var type = (AuctionItemType) publish.type;
            foreach (var info in publish.auctionPublishInfo)
            {
                var item = new AuctionItem(info);
                item.type = type;

                DataModule<DataAuction>.instance.addAuctionItem(item, type);
            }

            EventSystem.sendEvent(Event_UI.recvAuctionItems);

            // The start event is raised after the list event, so its listeners see the items that
            // were just added.
            if (type == AuctionItemType.Mine)
            {
                EventSystem.sendEvent(Event_UI.recvAuctionItemsOnStart);
            }

            return true;
        }
    }
}
