/*
 * Replaces the cached Mall auction list with the items in the reply. The Mall list is cleared
 * first, then each entry is wrapped as a Mall item and added, and finally the list event is
 * raised.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 返回即将开始的拍卖品列表
    /// </summary>
    public class RecvAuctionItems : RecvmsgBase
    {
        public RecvAuctionItems()
        {
        }

        protected override bool onRecv()
        {
            var itemsAck = new protoRspAuctionItemInfo(msgdata);

            AuctionItemType type = AuctionItemType.Mall;
            // Clearing before adding makes the reply the full list, and an empty reply leaves the
            // Mall list empty.
            DataModule<DataAuction>.instance.itemsClear(type);

            foreach (var info in itemsAck.auctionItemInfo)
            {
                var item = new AuctionItem(info);
                item.type = type;

                DataModule<DataAuction>.instance.addAuctionItem(item, type);
            }
                
            EventSystem.sendEvent(Event_UI.recvAuctionItems);

            return true;
        }
    }
}
