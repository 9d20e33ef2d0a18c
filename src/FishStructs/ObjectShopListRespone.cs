/*
 * Carries a shop listing as a list of ShopInfo records. packData writes the header, a uint entry
 * count, the eleven fields of each record in a fixed order, and finally the tail. getData reads
 * the header and count, then fills one new ShopInfo per entry by reading the fields in that same
 * order. Both sides must agree on the field order, because nothing in the stream marks where one
 * field ends.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
    public class ObjectShopListRespone : MsgHead
    {
        public List<ShopInfo> shop_list = new List<ShopInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The count comes before the records, so a reader can size its loop. Three shop items
            // give 3 followed by three runs of eleven fields.
            ba.write((uint)shop_list.Count);
            foreach (ShopInfo current in shop_list)
            {
                ba.write(current.item_typeid);
                ba.write(current.type);
                ba.write(current.pos);
                ba.write(current.item_label);
                ba.write(current.currency);
                ba.write(current.price);
                ba.write(current.discount);
                ba.write(current.reward_coin);
                ba.write(current.term);
                ba.write(current.describe);
                ba.write(current.percentage);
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
                ShopInfo shopInfo = new ShopInfo();
                // This read order mirrors the writes in packData field for field; swapping or
                // dropping a line here shifts every later field.
                ba.read(ref shopInfo.item_typeid);
                ba.read(ref shopInfo.type);
                ba.read(ref shopInfo.pos);
                ba.read(ref shopInfo.item_label);
                ba.read(ref shopInfo.currency);
                ba.read(ref shopInfo.price);
                ba.read(ref shopInfo.discount);
                ba.read(ref shopInfo.reward_coin);
                ba.read(ref shopInfo.term);
                ba.read(ref shopInfo.describe);
                ba.read(ref shopInfo.percentage);
                shop_list.Add(shopInfo);
            }
        }
    }
}
