/*
 * Serializes a shop list as a uint count followed by each ShopInfo's eleven fields in a fixed
 * order, between header and tail; getData rebuilds the list from that same layout.
 */
namespace FishStructs {
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class ShopListRespone : MsgHead {

	/// <summary>
	/// Starts as an empty list, so packData writes a count of zero instead of failing when no items
	/// were added.
	/// </summary>
	public List<ShopInfo> shop_list = new List<ShopInfo>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		// The count comes before the items so the reader knows how many records follow; for
		// example, three items write 3 and then three eleven-field records.
		uint cnt_ = (uint)shop_list.Count;
		ba.write(cnt_);
		foreach (ShopInfo itm_ in shop_list) {
			ba.write(itm_.item_typeid);
			ba.write(itm_.type);
			ba.write(itm_.pos);
			ba.write(itm_.item_label);
			ba.write(itm_.currency);
			ba.write(itm_.price);
			ba.write(itm_.discount);
			ba.write(itm_.reward_coin);
			ba.write(itm_.term);
			ba.write(itm_.describe);
			ba.write(itm_.percentage);
		}
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		uint cnt_ = default(uint);
		getHeader(ba);
		ba.read(ref cnt_);
		// Items are appended to the existing list, so calling getData twice on one instance adds
		// the second batch after the first.
		for (uint i = 0; i < cnt_; i++) {
			ShopInfo itm_ = new ShopInfo();
			ba.read(ref itm_.item_typeid);
			ba.read(ref itm_.type);
			ba.read(ref itm_.pos);
			ba.read(ref itm_.item_label);
			ba.read(ref itm_.currency);
			ba.read(ref itm_.price);
			ba.read(ref itm_.discount);
			ba.read(ref itm_.reward_coin);
			ba.read(ref itm_.term);
			ba.read(ref itm_.describe);
			ba.read(ref itm_.percentage);
			shop_list.Add(itm_);
		}
	}

}

}
