/*
 * Pairs an item id with an unsigned cost count, both set by the constructor.
 */
using LanvoVex;
using ValbeRo;

namespace QWData
{
	public class VipRoomCostItem
	{
		public int itemId;

		public uint costCount;

		public VipRoomCostItem(int itemId, uint costCount)
		{
			this.itemId = itemId;
			this.costCount = costCount;
		}
	}
}
