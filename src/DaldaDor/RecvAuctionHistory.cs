/*
 * Builds a History-typed auction item from each publish record in the reply and stores the whole
 * list under the first item's id. It then raises the history event.
 */
using System.Collections.Generic;
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 获取拍卖行历史竞拍记录
    /// </summary>
    public class RecvAuctionHistory : RecvmsgBase
    {
        public RecvAuctionHistory()
        {
        }

        protected override bool onRecv()
        {
            var history = new protoRspAuctionHistory(msgdata);

            List<AuctionItem> itemList = new List<AuctionItem>();
            foreach (var publish in history.auctionPublishInfo)
            {
                AuctionItem item = new AuctionItem(publish);
                item.type = AuctionItemType.History;
                itemList.Add(item);
            }

            // An empty reply stores nothing but still raises the event. The list is keyed only by
            // the first record's itemId, so every record in one reply is filed under that id.
            if (itemList.Count > 0)
            {
                DataModule<DataAuction>.instance.addAuctionHistory(itemList[0].itemId, itemList);
            }

            EventSystem.sendEvent(Event_UI.recvAuctionHistory);

            return true;
        }
    }
}
