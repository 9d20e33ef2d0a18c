/*
 * Handles mall order broadcasts. For each order in the packet it asks ItemsManager for the item's
 * details, and the callback builds the announcement and queues it with DataBroadcast.addMall.
 * Nothing is queued until that callback runs.
 */
namespace DaldaDor
{
    using FishStructs;
    using QWData;
    using ValbeRo;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class RecvBroadcastMall : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvBroadcastMall() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            OrderBroadcastRespone respone = new OrderBroadcastRespone(base.msgdata);
            for (int j = 0; j < respone.vecOrderBroadcast.Count; j++)
            {
                // A new request object is made for each entry, so each callback keeps its own
                // order info.
                OrderItemRequest request = new OrderItemRequest();
                request.info = respone.vecOrderBroadcast[j];
                ItemsManager.instance.GetBackpackGoodsItemFromServer(request.info.itemId, new OnRecNewItemInfoFunc(request.onItemReceived));
            }
            return true;
        }
        private sealed class OrderItemRequest
        {
            internal OrderBroadcastInfo info;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OrderItemRequest() {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void onItemReceived(BackpackItemInfo item) {
                // A null item drops that order's message.
                if (item != null)
                {
                    string str = this.info.time;
                    StringBuilder builder = new StringBuilder();
                    builder.Append(this.info.nick);
                    builder.Append(LanguageManager.getValue(0x1e0d7));
                    // info.time needs at least 12 characters; pieces 0-3, 4-5, 6-7, 8-9 and 10-11
                    // fill the five slots of the localized format.
                    builder.AppendFormat(LanguageManager.getValue(0x1d90e), new object[] { str.Substring(0, 4), str.Substring(4, 2), str.Substring(6, 2), str.Substring(8, 2), str.Substring(10, 2) });
                    builder.Append(LanguageManager.getValue(0x1e0dc));
                    // The '|' makes Split give two parts: the text and the item name.
                    builder.Append("|");
                    builder.Append(item.itemName);
                    DataModule<DataBroadcast>.instance.addMall(builder.ToString());
                }
            }
        }
    }
}
