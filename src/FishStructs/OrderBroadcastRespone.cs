/*
 * Carries a list of order broadcasts, each made up of a nick, a time and an itemId. packData
 * writes the header, a uint count, each entry's three fields and the tail. getData reads the
 * header and the count, then builds that many OrderBroadcastInfo objects from the fields in the
 * same order.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
    public class OrderBroadcastRespone : MsgHead
    {
        public OrderBroadcastRespone() { }
        /// <summary>
        /// Decodes at construction by wrapping the bytes in a ByteArray. This works because the
        /// vecOrderBroadcast field initializer runs before the constructor body, so the list
        /// already exists when getData adds to it.
        /// </summary>
        public OrderBroadcastRespone(byte[] data) { getData(new ByteArray(data)); }

        public List<OrderBroadcastInfo> vecOrderBroadcast = new List<OrderBroadcastInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write((uint)vecOrderBroadcast.Count);
            foreach (OrderBroadcastInfo current in vecOrderBroadcast)
            {
                ba.write(current.nick);
                ba.write(current.time);
                ba.write(current.itemId);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0U;
            ba.read(ref count);
            for (uint i = 0U; i < count; i++)
            {
                OrderBroadcastInfo orderBroadcastInfo = new OrderBroadcastInfo();
                ba.read(ref orderBroadcastInfo.nick);
                ba.read(ref orderBroadcastInfo.time);
                ba.read(ref orderBroadcastInfo.itemId);
                vecOrderBroadcast.Add(orderBroadcastInfo);
            }
        }
    }
}
