using LanvoVex;
using ValbeRo;

namespace QWData
{
	/// <summary>
	/// Pairs an item id with an unsigned count, so a count can never be negative.
	/// </summary>
	public class VipRoomCostItem
	{
		public int itemId;

		public uint costCount;
	}
}
