/*
 * Turns a batch item info reply into BackpackItemInfo objects and hands the whole list to
 * ItemsManager.SetBackpackItems, which caches them and fires the callbacks waiting on them.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Collections.Generic;
namespace DaldaDor
{
	public class RecvQueryItemInfoBatch : RecvmsgBase
	{
		public RecvQueryItemInfoBatch() : base() { }

		protected override bool onRecv()
		{
			var reply = new protoQueryItemInfoBatchResponse(msgdata);
			var items = new List<BackpackItemInfo>();
			foreach (var c in reply.infoList)
			{
				var item = new BackpackItemInfo();
				// itemId is filled from itemTypeId as well, so both fields hold the same value for
				// items built here.
				item.itemId = c.itemTypeId;
				item.itemTypeId = c.itemTypeId;
				item.itemClass = (ItemClass)c.itemClass;
				item.itemName = c.itemName;
				item.itemDesc = c.itemDesc;
				// lifeCycle is read from the reply's reverse1 field.
				item.lifeCycle = c.reverse1;
				item.pngUrl = c.pngUrl;
				item.minPresentNum = c.minPresentNum;
				item.buyCurrencyType = c.buyCurrencyType;
				item.buyPrice = c.buyPrice;
				item.sellCurrencyType = c.sellCurrencyType;
				item.sellPrice = c.sellPrice;
				item.reverse2 = c.reverse2;
				item.reverse3 = c.reverse3;
				item.reverse4 = c.reverse4;
				item.reverse5 = c.reverse5;
				item.reverse6 = c.reverse6;
				items.Add(item);
			}
			ItemsManager.instance.SetBackpackItems(items);
			return true;
		}
	}
}
