/*
 * Adds a single settable string Description to MysteryShopResult.
 */
using QWData;

namespace IxbeRa
{
	public class ReplenishmentResult : MysteryShopResult
	{
		public string Description { get; set; }
	}
}
