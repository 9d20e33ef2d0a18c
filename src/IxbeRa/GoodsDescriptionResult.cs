/*
 * Adds a good's id, name, description and integer score to MysteryShopResult as settable
 * properties.
 */
using QWData;

namespace IxbeRa
{
	public class GoodsDescriptionResult : MysteryShopResult
	{
		public uint GoodsId { get; set; }

		public string GoodsDescription { get; set; }

		public int GoodsScore { get; set; }

		public string GoodsName { get; set; }
	}
}
