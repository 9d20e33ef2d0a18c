/*
 * Rebuilds the cached OnGoing list from the reply's share notifications, clearing it first, and
 * raises the shared list event.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 获取拍卖品列表（正在进行）
    /// </summary>
    public class RecvAuctionOnGoing : RecvmsgBase
    {
        public RecvAuctionOnGoing()
        {
        }

        protected override bool onRecv()
        {
            var onGoing = new protoRspAuctionOnGoing(msgdata);
            var type = AuctionItemType.OnGoing;
            DataModule<DataAuction>.instance.itemsClear(type);

            foreach (var publish in onGoing.auctionShareNotify)
            {
                // Items here are built from share notifications, not from publish records as in
                // the Newest and History receivers.
                var item = new AuctionItem(publish);
                item.type = type;

                DataModule<DataAuction>.instance.addAuctionItem(item, type);
            }

            EventSystem.sendEvent(Event_UI.recvAuctionItems);

            return true;
        }
    }
}
