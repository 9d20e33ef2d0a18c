/*
 * Builds a map from recharge id to recharge item out of a locally loaded dictionary table, and
 * answers single lookups and type-filtered, position-sorted lists from it. init fills the map from
 * the Android table through AddItemToLocalDict, which drops null items and items whose type is
 * None. clear empties the maps, so lookups return nothing until init runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValbeRo;
using LanvoVex;
using DaldaDor;

namespace QWData
{
    public class DataVipRecharge : DataModule<DataVipRecharge>
    {
        private Dictionary<int, VipRechargeItem> _localVipRechargeItemDict = new Dictionary<int, VipRechargeItem>();
        private Dictionary<int, VipRechargeItem> _serverVipRechargeItemDict = new Dictionary<int, VipRechargeItem>();

        public override void clear()
        {
            base.clear();

            _localVipRechargeItemDict.Clear();
            _serverVipRechargeItemDict.Clear();
        }

        public override void init()
        {
            base.init();

            ReadAndroidDictFromLocal();
        }


        private bool ReadiOSDictFromLocal()
        {
            var listDict = ManagerBase<DictManager, IDictManager>.instance.getDictList<tDictVipRechargeIOS>();
            int count = listDict.Count;
            for (int i = 0; i < count; ++i)
            {
                AddItemToLocalDict(VipRechargeItem.CreateItem(listDict[i]));
            }

            // The table is released only after every row has been converted, so the loop must
            // finish first.
            ManagerBase<DictManager, IDictManager>.instance.realeaseDict<tDictVipRechargeIOS>();

            return true;

        }

        private bool ReadAndroidDictFromLocal()
        {
            var listDict = ManagerBase<DictManager, IDictManager>.instance.getDictList<tDictVipRecharge>();
            int count = listDict.Count;
            for (int i = 0; i < count; ++i)
            {
                AddItemToLocalDict(VipRechargeItem.CreateItem(listDict[i]));
            }

            // Same order as the iOS reader: convert all rows, then release the table.
            ManagerBase<DictManager, IDictManager>.instance.realeaseDict<tDictVipRecharge>();
            
            return true;
        }


        private void AddItemToLocalDict(VipRechargeItem payItem)
        {
            if(payItem != null && payItem.type != VipRechargeType.None)
            {
                // Assigning through the indexer means a later row with the same id replaces the
                // earlier one instead of throwing.
                _localVipRechargeItemDict[payItem.rechargeId] = payItem;
            }
        }

        public VipRechargeItem GetItemFromLocal(int rechargeId)
        {
            // An unknown id yields null rather than an exception, so callers must check the
            // result.
            if (!_localVipRechargeItemDict.ContainsKey(rechargeId))
                return null;
            return _localVipRechargeItemDict[rechargeId];
        }

        public List<VipRechargeItem> GetItemListFromLocal(VipRechargeType type)
        {
            var itemList = new List<VipRechargeItem>();

            foreach (var pair in _localVipRechargeItemDict)
            {
                if (pair.Value.type == VipRechargeType.None) continue;
                // None acts as a wildcard: passing it returns every stored item, while any other
                // value keeps only items of that exact type.
                if (type == VipRechargeType.None || type == pair.Value.type)
                {
                    itemList.Add(pair.Value);
                }
            }

            // A new list is built and sorted on each call, so callers may change it without
            // touching the stored map.
            itemList.Sort(VipRechargeItem.SortByPos);

            return itemList;
        }        

        public VipRechargeItem[] GetItemsFromLocal(VipRechargeType type)
        {
            return GetItemListFromLocal(type).ToArray();
        }
    }
}
