/*
 * Replaces the cached Newest list with the publish records in the reply, clearing it first. It
 * then raises the same list event as the Mall and on-going receivers.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 获取最新拍卖品（已结束）
    /// </summary>
    public class RecvAuctionNewest : RecvmsgBase
    {
        public RecvAuctionNewest()
        {
        }

        protected override bool onRecv()
        {
            var newest = new protoRspAuctionLastPublish(msgdata);

            var type = AuctionItemType.Newest;
            // Clearing first means the reply replaces the Newest list rather than extending it,
            // and an empty reply leaves it empty.
            DataModule<DataAuction>.instance.itemsClear(type);

            foreach (var publish in newest.auctionPublishInfo)
            {
                var item = new AuctionItem(publish);
                item.type = type;

                DataModule<DataAuction>.instance.addAuctionItem(item, type);
            }

            EventSystem.sendEvent(Event_UI.recvAuctionItems);

            return true;
        }
    }
}
