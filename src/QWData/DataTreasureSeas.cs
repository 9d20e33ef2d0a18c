/*
 * Holds client-side data for a treasure-draw feature: a list of tab entries and a table of
 * treasure pages keyed by tid, kept by the DataTreasureSeas singleton. Each TreasureItem collects
 * reward ids and cost entries as they are added, and checks the current user's VIP level, level
 * and total recharge against its minimums through DataUser. TreasureCostItemInfo turns a numeric
 * cost type into display data, and checks whether the user can afford it from their coin, diamond,
 * lottery or props count. The remaining-times counter lives once on the module, and every
 * TreasureItem reads and writes that same value. Clearing the module or logging out resets the
 * counter and empties both collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValbeRo;
using UnityEngine;

namespace QWData
{
    public class TreasureToggleInfo
    {
        public uint acti_id;
        public uint priority;
        public string title;
    }

    public class TreasureItem
    {
        public uint tid;
        public uint limitVipMin;
        public uint limitLevelMin;
        public uint limitTotalRechargeMin;
        /// <summary>
        /// This is not stored per item: the getter and setter go through the module singleton, so
        /// setting leftTimes on one page changes it for every page.
        /// </summary>
        public uint leftTimes { get { return DataTreasureSeas.instance.leftTimes; } set { DataTreasureSeas.instance.leftTimes = value; } }
        List<uint> _RewardList = new List<uint>();
        List<TreasureCostItemInfo> _costList = new List<TreasureCostItemInfo>();
        public void AddReward(uint reward)
        {
            _RewardList.Add(reward);
        }
        public uint[] GetRewardList()
        {
            return _RewardList.ToArray();
        }

        public TreasureCostItemInfo[] GetCostList()
        {
            return _costList.ToArray();
        }

        /// <summary>
        /// Builds a cost entry from a raw type id and amount. Init decides from the id whether the
        /// cost is a currency or an item.
        /// </summary>
        public void AddCost( uint typeid, uint count )
        {
            TreasureCostItemInfo info = new TreasureCostItemInfo();
            _costList.Add(info);
            info.Init(typeid, count);
        }

        /// <summary>
        /// Each limit check passes when the user's value equals the minimum; for example vipLevel 3
        /// against limitVipMin 3 returns true.
        /// </summary>
        public bool VipEnough()
        {
            return DataUser.instance.vipLevel >= limitVipMin;
        }
        public bool LevelEnough()
        {
            return DataUser.instance.level >= limitLevelMin;
        }
        public bool TotalRechargeMinEnough()
        {
            return DataUser.instance.totalRechge >= limitTotalRechargeMin;
        }
        public bool CostEnough()
        {
            return true;
        }
    }

    public class TreasureCostItemInfo
    {
        public uint costTypeid;
        public CostType costType;
        public uint cost;
        public string pngName;
        public string costName;
        public string atlasName;

        /// <summary>
        /// Ids 1, 2 and 3 map to diamonds, coins and tickets, each with a fixed icon from one
        /// common atlas. Any other id, say 1005, is treated as a props item type id, and its icon
        /// and name come from DataProps. If no props entry is found, the icon, name and atlas
        /// fields are left unchanged.
        /// </summary>
        public void Init(uint thetype, uint thecost)
        {
            
            costTypeid = thetype;
            if (costTypeid == 1)
            {
                costType = CostType.Diamond;
                pngName = "Icon_Diamonds";
                costName = LanguageManager.getValue(122009);
                atlasName = "Atlas/Common/Common2";
            }
            else if (costTypeid == 2)
            {
                costType = CostType.Coin;
                pngName = "Icon_Gold";
                costName = LanguageManager.getValue(122008);
                atlasName = "Atlas/Common/Common2";
            }
            else if (costTypeid == 3)
            {
                costType = CostType.Ticket;
                pngName = "Icon_Lottery";
                costName = LanguageManager.getValue(130045);
                atlasName = "Atlas/Common/Common2";
            }
            else
            {
                costType = CostType.Item;
                PropsInfo info = DataProps.instance.GetPropsInfoByItemTypeID(costTypeid);
                if (!info.IsNullOrDestroyed() )
                {
                    pngName = info.propsIcon;
                    costName = info.propsName;
                    atlasName = "Atlas/Shop/Shop";
                }
            }

            cost = thecost;
        }

        /// <summary>
        /// Compares the stored cost against the matching balance. An Unknown type, or an item whose
        /// props entry can't be found, yields false.
        /// </summary>
        public bool isEnough()
        {
            bool result = false;

            CostType t = costType;
            switch( t )
            {
                case TreasureCostItemInfo.CostType.Coin:
                    {
                        result = DataUser.instance.coin >= cost;
                    }
                    break;
                case TreasureCostItemInfo.CostType.Diamond:
                    {
                        result = DataUser.instance.diamond >= cost;
                    }
                    break;
                case TreasureCostItemInfo.CostType.Item:
                    {
                        PropsInfo info = DataProps.instance.GetPropsInfoByItemTypeID(costTypeid);
                        if (!info.IsNullOrDestroyed())
                        {
                            result = info.PropsCount >= cost;
                        }
                    }
                    break;
                case TreasureCostItemInfo.CostType.Ticket:
                    {
                        result = DataUser.instance.lottery >= cost;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Values 1 to 3 match the type ids that Init checks, but Init chooses Item for every other
        /// id, not just 4.
        /// </summary>
        public enum CostType
        {
            Unknown = 0,
            Diamond = 1,
            Coin = 2,
            Ticket = 3,
            Item= 4,

        }
    }

    public class DataTreasureSeas : DataModule<DataTreasureSeas>
    {

        Dictionary<uint, TreasureItem> _pageList = new Dictionary<uint, TreasureItem>();
        List<TreasureToggleInfo> _toggleList = new List<TreasureToggleInfo>();

        public uint leftTimes;
        public override void clear()
        {
            base.clear();
            leftTimes = 0;
            _toggleList.Clear();
            _pageList.Clear();
            
        }

        /// <summary>
        /// List.Contains compares references for this class, so two separate objects with the same
        /// acti_id are both kept.
        /// </summary>
        public void AddToggleItem( TreasureToggleInfo item )
        {
            if( !_toggleList.Contains(item) )
            {
                _toggleList.Add(item);
            }
        }
        public TreasureToggleInfo[] GetToggleList()
        {
            return _toggleList.ToArray();
        }

        /// <summary>
        /// Pages are keyed by tid, so adding a page with an existing tid replaces the earlier one.
        /// </summary>
        public void AddTreasureItem( TreasureItem pageInfo )
        {
            _pageList[pageInfo.tid] = pageInfo;
        }

        /// <summary>
        /// Returns null when no page has been added for the id.
        /// </summary>
        public TreasureItem GetTreasurePageInfo( uint id )
        {
            if( _pageList.ContainsKey(id) )
            {
                return _pageList[id];
            }

            return null;
        }

        public override void onLogout()
        {
            base.onLogout();
            clear();
        }
    }
}
