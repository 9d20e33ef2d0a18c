/*
 * Sends a list of gift shop entries as a uint count followed by each entry's fourteen fields in
 * fixed order. getData reads the count and rebuilds that many entries, so both methods must keep
 * the same field order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GiftShopListRespone : MsgHead
	{
		public List<GiftShopInfo> shopList = new List<GiftShopInfo>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// The count goes first so the reader knows how many entries follow. With two items the
			// stream is header, 2, fourteen fields, fourteen fields, tail.
			uint value = (uint)shopList.Count;
			ba.write(value);
			foreach (GiftShopInfo current in shopList)
			{
				ba.write(current.itemTypeid);
				ba.write(current.itemName);
				ba.write(current.itemClass);
				ba.write(current.type);
				ba.write(current.pos);
				ba.write(current.itemLabel);
				ba.write(current.currency);
				ba.write(current.price);
				ba.write(current.discount);
				ba.write(current.rewardCoin);
				ba.write(current.term);
				ba.write(current.pngUrl);
				ba.write(current.reverse1);
				ba.write(current.reverse2);
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			uint num = 0u;
			ba.read(out num);
			// The loop trusts the count read from the data and runs exactly that many times, so
			// zero leaves shopList unchanged.
			for (uint i = 0u; i < num; i++)
			{
				GiftShopInfo item = new GiftShopInfo();
				ba.read(out item.itemTypeid);
				ba.read(out item.itemName);
				ba.read(out item.itemClass);
				ba.read(out item.type);
				ba.read(out item.pos);
				ba.read(out item.itemLabel);
				ba.read(out item.currency);
				ba.read(out item.price);
				ba.read(out item.discount);
				ba.read(out item.rewardCoin);
				ba.read(out item.term);
				ba.read(out item.pngUrl);
				ba.read(out item.reverse1);
				ba.read(out item.reverse2);
				// New entries are appended without clearing shopList, so a second getData on one
				// instance keeps the entries from both reads.
				shopList.Add(item);
			}
		}
	}
}
