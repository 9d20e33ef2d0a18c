/*
 * Backpack item contract: items are added locally, with an optional replace, or set as a whole
 * list. They are also fetched from the server by one or more type ids, and the results come back
 * through callbacks.
 */
using System.Collections.Generic;
using ValbeRo;
using FishStructs;

public interface IItemsManager
{
    void AddBackpackItemInfo(BackpackItemInfo item, bool replace = false);

	void GetBackpackGoodsItemFromServer(uint itemTypeId, OnRecNewItemInfoFunc func = null);
	/// <summary>
	/// Unlike GetBackpackGoodsItemFromServer, this overload requires the callback and has no null
	/// default.
	/// </summary>
	void GetBackpackItemFromServer(uint itemTypeId, OnRecNewItemInfoFunc func);
	void GetBackpackItemsFromServer(List<uint> itemTypeIds, OnRecNewIteminfosFunc func = null);

    void SetBackpackItems(List<BackpackItemInfo> items);
    void GetBackpackItemCountFromServer(uint itemTypeId, OnRecItemCountFunc func);
}
