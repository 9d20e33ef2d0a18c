/*
 * Adds one settable property holding the current GoodsStyle to MysteryShopResult.
 */
using QWData;

namespace IxbeRa
{
	public class GoodsListResult : MysteryShopResult
	{
		public GoodsStyle CurGoodsStyle { get; set; }
	}
}
