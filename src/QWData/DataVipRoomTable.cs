/*
存储vip房间的表格数据
*/
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using FishStructs;
using ValbeRo;
using System;

namespace QWData
{
	public class VipRoomtableCellInfo
	{
		private const int CoinItemId = 130044;
		private const int DiamondItemId = 130046;
		private const int LotteryItemId = 150026;

		public uint roomId;
		public string beginTime;
		public string endTime;
		public uint vip;
		public uint level;
		public uint minCoin;
		public string gunlist;
		public string roomName;
		public uint stayTime;
		public uint costCoin;
		public uint costTicket;
		public uint costDiamond;
		public string costItems;
		public string picUrl;
		public string reserve1;

        private List<VipRoomCostItem> _costItemList = new List<VipRoomCostItem>();
        private List<TypeCostItem> _typeItemList;

		/// <summary>
		/// Copies the server record into the fields and returns false only for a null record. The
		/// room name is a localized string looked up with the room id as its key, and costDiamond
		/// is taken from the record's costMoney.
		/// </summary>
		public bool Init( VipRoomInfo data )
		{
			if ( data == null )
				return false;

			roomId = data.roomId;
			beginTime = data.beginTime;
			endTime = data.endTime;
			vip  = data.vip;
            level = data.level;
            minCoin = data.minCoin;
			gunlist = data.gunlist;
			roomName = LanguageManager.getValue ( ( int )data.roomId );
			stayTime = data.stayTime;
			costCoin = data.costCoin;
			costTicket = data.costTicket;
            costDiamond = data.costMoney;
			costItems = data.costItems;
			picUrl = data.url;

			return true;
		}

		//得到开始时间，和结束时间
		public string GetTime()
		{
			// Joins the two converted times with a dash, e.g. "093000" and "120000" give
			// "09:30-12:00". A missing or too-short time becomes an empty side, such as "09:30-".
			return string.Format( "{0}-{1}", TransFormTimeInfo( beginTime ) , TransFormTimeInfo( endTime ));
		}
		
		/// <summary>
		/// Expects at least six characters but reads only the first four as hours and minutes.
		/// "0930" is rejected because it is shorter than six, while "093000" gives "09:30".
		/// </summary>
		private string TransFormTimeInfo(string timeInfo)
		{
			if (StringTools.IsNullOrEmpty(timeInfo))
			{
				return string.Empty;
			}
			
			if (timeInfo.Length < 6)
			{
				return string.Empty;
			}
			StringBuilder str = new StringBuilder();
			str.Append(timeInfo.Substring(0, 2) + ":");
			str.Append(timeInfo.Substring(2, 2));
			
			return str.ToString();
		}
		
		public string GetStartTime()
		{
			//stayTime 展示的时长，以秒为单位，需要转换
			uint hour;
			uint min;
			uint sec;

			// Splits the seconds in stayTime into hours, minutes and seconds, e.g. 3725 → 1, 2, 5,
			// which formats as "01:02:05". Hours are not capped at 24, and D2 only pads, so 90000
			// seconds shows as "25:00:00".
			hour = stayTime / (1 * 3600);
			min = (stayTime % (1 * 3600)) / 60;
			sec = stayTime % 60;
			
			string showTime = string.Format( "{0:D2}:{1:D2}:{2:D2}", hour, min, sec );
			return showTime;
		}
        //不同条件对应的进入条件
        public TypeLimtEnterVipRoom GeTypeLimtEnterVipRoom()
        {
            //Vip不足               金币不足                等级不足      钻石不足      扣费支持(魔力 熔炼石)不足

            if (false == vipEnough())
            {
                // The checks run in a fixed order and the first failure decides the reason, so a
                // player short on both VIP and coins is reported as VipLimit. This order differs
                // from CanJoin, which checks level before coins, but both give the same yes or no
                // answer up to the item check.
                return TypeLimtEnterVipRoom.VipLimit;
            }
            else if (false == CanJoinCoinEnough())
            {
                return TypeLimtEnterVipRoom.CoinLimit;
            }
            else if (false == lvEnough())
            {
                return TypeLimtEnterVipRoom.LevelLimit;
            }
            else if (false == diamondEnouh())
            {
                return TypeLimtEnterVipRoom.DiamondLimit;
            }
            else if (false == lotteryEnouh())
            {
                return TypeLimtEnterVipRoom.LotteryLimit;
            }
            else if (true == LackOfItemNoEnouh())
            {
                return TypeLimtEnterVipRoom.LackOfItem;
            }
            return TypeLimtEnterVipRoom.none;
        }

        /// <summary>
        /// Returns true when some cost entry with a non-zero count is held in a smaller amount than
        /// required. Entries with no props record are skipped. It reads _costItemList as last built
        /// by GetCostItemList, so before that call the list is empty and the answer is false.
        /// </summary>
        public bool LackOfItemNoEnouh()
        {
            PropsInfo _propsInfo;
            foreach (VipRoomCostItem costItem in _costItemList)
            {
                if (costItem.costCount == 0)
                    continue;
                _propsInfo = DataModule<DataProps>.instance.GetPropsInfoByItemTypeID(costItem.itemId);
                if (_propsInfo == null)
                {
                    continue;
                }
                else if (_propsInfo.PropsCount < costItem.costCount)
                {
                    return true;
                }
            }
            return false;
        }

		//是否能进入
		public bool CanJoin()
		{

            // Each failing gate returns false at once. If all the user-field checks pass, the
            // result depends on CostTypeEnouh, which reads the props store.
            if (false == vipEnough())
            {
                return false;
            }
            else if (false == lvEnough())
            {
                return false;
            }
            else if (false == CanJoinCoinEnough())
            {
                return false;
            }
            else if (false == diamondEnouh())
            {
                return false;
            }
            else if (false == lotteryEnouh())
            {
                return false;
            }

            // Unlike LackOfItemNoEnouh, this step does not skip zero-count entries. A zero count
            // can never fail the comparison, though, so both checks treat such entries alike.
            return CostTypeEnouh();
		}

        public bool vipEnough()
        {
            return DataModule<DataUser>.instance.vipLevel >= vip;
        }

        public bool lvEnough()
        {
            return DataModule<DataUser>.instance.level >= level;
        }

        public bool coinEnough()
        {
            return DataModule<DataUser>.instance.coin >= minCoin;
        }

        public bool CanJoinCoinEnough()
        {
            // Entry needs the minimum balance plus the entry cost. For example, minCoin 1000 with
            // costCoin 200 requires 1200 coins, whereas coinEnough would pass at 1000.
            return DataModule<DataUser>.instance.coin >= minCoin + costCoin;
        }

        public bool diamondEnouh()
        {
            return DataModule<DataUser>.instance.diamond >= costDiamond;
        }

        public bool lotteryEnouh()
        {
            return DataModule<DataUser>.instance.lottery >= costTicket;
        }

        //做成成本条目
        public List<VipRoomCostItem> GetCostItemList()
        {
            // Rebuilds the list from scratch on every call, so repeated calls do not pile up
            // duplicates. Callers that keep the returned reference see the list change on the next
            // call, because the same list object is reused.
            _costItemList.Clear();

            // Coin, diamond and ticket costs are turned into entries under the fixed item ids
            // declared at the top. Zero costs are left out, so an empty list means the room is
            // free.
            if (costCoin != 0)
            {
                _costItemList.Add(new VipRoomCostItem(CoinItemId, costCoin));
            }
            if (costDiamond != 0)
            {
                _costItemList.Add(new VipRoomCostItem(DiamondItemId, costDiamond));
            }
            if (costTicket != 0)
            {
                _costItemList.Add(new VipRoomCostItem(LotteryItemId, costTicket));
            }
            // costItems is parsed as "id:count" pairs separated by '|'. For example, "7:2|9:5"
            // adds (7,2) and (9,5). The value "0" or an empty string means no extra items. A pair
            // without ':' makes Substring throw, and non-numeric text makes Parse throw.
            if (costItems != "0" && StringTools.IsNullOrEmpty(costItems) == false)
            {
                string [] ls = costItems.Split('|');
                foreach (string s in ls)
                {
                    string tmpID = s.Substring(0, s.IndexOf(':'));
                    int intID = int.Parse(tmpID);
                    uint count = uint.Parse(s.Substring(s.IndexOf(':') + 1));
                    VipRoomCostItem proce = new VipRoomCostItem(intID, count);
                    _costItemList.Add(proce);
                }
            }
            return _costItemList;
        }

        //获取相关类型的条目的值
        private uint GetCostItemCost(int _itemId)
        {
            // Returns the count of the first entry with a matching id, or 0 if none matches. A
            // cost of zero and a missing entry therefore look the same here.
            foreach (VipRoomCostItem item in _costItemList)
            {
                if (_itemId == item.itemId)
                {
                    return item.costCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// Starts from the three currency types. For each cost entry whose id maps to a gold,
        /// silver or fragment barbette type, the first currency with zero cost is replaced by that
        /// item type, checked in the order lottery, diamond, coin. For example, with only a coin
        /// cost and one gold barbette item, lottery is removed and the result is Coin, Diamond,
        /// GoldBarbette.
        /// </summary>
        private void InitTypeList()
        {
            if (_typeItemList == null)
            {
                _typeItemList = new List<TypeCostItem>();
            }
            _typeItemList.Clear();
            _typeItemList.Add(TypeCostItem.CoinCost);
            _typeItemList.Add(TypeCostItem.DiamondCost);
            _typeItemList.Add(TypeCostItem.LotteryCost);

            // Depends on _costItemList being filled by GetCostItemList beforehand. Otherwise the
            // loop sees nothing and the three currency types stay unchanged.
            int len = _costItemList.Count;
            
            TypeCostItem _itemType;
            for (int i = 0; i < len; i++)
            {
                // The item id is cast straight to the enum, so only ids equal to a barbette enum
                // value take part. Any other id falls to the default case and is ignored.
                _itemType = (TypeCostItem)(_costItemList[i].itemId);
                switch (_itemType)
                {
                    case TypeCostItem.GoldBarbetteCost:
                        if (GetCostItemCost(LotteryItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.LotteryCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        else if (GetCostItemCost(DiamondItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.DiamondCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        else if (GetCostItemCost(CoinItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.CoinCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        break;
                    case TypeCostItem.BarbetteFragmentCost:
                        if (GetCostItemCost(LotteryItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.LotteryCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        else if (GetCostItemCost(DiamondItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.DiamondCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        else if (GetCostItemCost(CoinItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.CoinCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        break;
                    case TypeCostItem.SilverBarbetteCost:
                        if (GetCostItemCost(LotteryItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.LotteryCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        else if (GetCostItemCost(DiamondItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.DiamondCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        else if (GetCostItemCost(CoinItemId) == 0)
                        {
                            _typeItemList.Remove(TypeCostItem.CoinCost);
                            _typeItemList.Add((TypeCostItem)_costItemList[i].itemId);
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        //获取排序后的Type集
        public List<TypeCostItem> GetTypeCostItemList()
        {
            InitTypeList();//初始化

            return _typeItemList;
        }

        //成本类型的条目的价值是否足够
        public bool CostTypeEnouh()
        {
            // Returns false as soon as a held count is below the required count. Items with no
            // props record are treated as sufficient. Like the other item checks, it relies on the
            // list last built by GetCostItemList.
            PropsInfo _propsInfo;
            foreach (VipRoomCostItem costItem in _costItemList)
            {
                _propsInfo = DataModule<DataProps>.instance.GetPropsInfoByItemTypeID(costItem.itemId);
                if (_propsInfo == null)
                {
                    continue;
                }
                else if (_propsInfo.PropsCount < costItem.costCount)
                {
                    return false;
                }
            }

            return true;
        }

        //房间最低金币
        public uint GetLimtCoin()
        {
            // Gives the same sum that CanJoinCoinEnough compares against, so any displayed minimum
            // matches the entry check.
            return minCoin + costCoin;
        }

	}

	public class DataVipRoomTable : DataModule<DataVipRoomTable> 
	{
		/// <summary>
		/// Filled only through AddRoomInfo and emptied by clear. Nothing checks for duplicate room
		/// ids.
		/// </summary>
		private List<VipRoomtableCellInfo> _vipRoomtableCellInfoList = new List<VipRoomtableCellInfo>();

        public class CurVipRoom
        {
            // NOTE:保证成员都有默认值
            public uint leftTime { get; set; }                                  // 房间剩余时间(0表示无限)

            public uint roomId { get; set; }                                    // 房间id

            /// <summary>
            /// Reset to false by Clear, so each JoinRoom starts with the flag unset.
            /// </summary>
            public bool isUserQuitGameRoom = false;                                // 用户在房间中主动离开游戏房间/非用户的离开(比如副船长被移除)

            /// <summary>
            /// Set by JoinRoom to DateTime.Now.Ticks and passed to GlobalTool.timeOut to measure
            /// the time spent in the room.
            /// </summary>
            public long enterTime = 0;                                          // 进房间的时间

            public int stateResult = 0;                               // stateResult检查房间状态的结果(默认为0，表示非串行的方式，直接技术场次，如果设置房间状态，则stateResult保持和sever返回statusCode一致)

            // NOTE:清理需要清理的
            public void Clear()
            {
                leftTime = 0;
                roomId = 0;

                isUserQuitGameRoom = false;
                enterTime = 0;
                stateResult = 0;
            }

            /// 是否有效的vip房间信息
            public bool isvalid()
            {
                // Clear and JoinRoom are the only places that set roomId. A room id of 0 therefore
                // means no current room.
                return (roomId != 0);
            }

            /// 获取整个房间的剩余时间(单位:秒)
            public int GetLeftTime()
            {
                // Subtracts the elapsed time from the time left at entry and clamps the result at
                // zero. For example, 600 left with 100 elapsed gives 500, and 700 elapsed gives 0.
                // Since a stored leftTime of 0 means unlimited, this method returns 0 for such
                // rooms, so callers must check leftTime itself for that case.
                int leftTime = (int)this.leftTime - (int)GlobalTool.timeOut(enterTime);
                leftTime = Mathf.Max(leftTime, 0);
                return leftTime;
            }
            
        }
        /// <summary>
        /// Created once and never replaced, so references handed out through curVipRoom stay valid
        /// across logins and joins.
        /// </summary>
        private CurVipRoom _curVipRoom = new CurVipRoom();

        public CurVipRoom curVipRoom
        {
            get
            {
                return _curVipRoom;
            }
        }
        public override void clear()
        {
            base.clear();
            // Empties the room table but leaves the current-room state untouched. Only onLogin and
            // JoinRoom reset that state.
            _vipRoomtableCellInfoList.Clear();
      
        }

        public override void enterGame ()
        {
            base.enterGame ();
        }

        public override void onLogin ()
        {
            base.onLogin ();

            // On login, both the table and the current-room state are reset, so no room from the
            // previous session survives.
            clear();

            _curVipRoom.Clear();
        }
		/// <summary>
		/// 当前加入VIP房间
		/// </summary>
		/// <param name="roomid"></param>
		/// <param name="leftTime"></param>
        public void JoinRoom(uint roomid, uint leftTime)
        {
            // Clear runs first so that the quit flag and state result from an earlier room do not
            // carry over.
            _curVipRoom.Clear();
			_curVipRoom.roomId = roomid;
			_curVipRoom.leftTime = leftTime;
            _curVipRoom.enterTime = System.DateTime.Now.Ticks;
        }
		/// <summary>
		/// 通过Roomid获得已经从table中获取的数据
		/// </summary>
		/// <param name="roomid"></param>
		/// <returns></returns>
        public VipRoomtableCellInfo GetRoomInfo( uint roomid )
		{
			// Linear search that returns the first room with a matching id. When an id was added
			// twice, the earlier entry wins. Returns null if the table has no such room.
			int count = _vipRoomtableCellInfoList.Count;

            for ( int i = 0; i < count; i++ )
			{
				if ( _vipRoomtableCellInfoList[i].roomId == roomid )
				{
					return _vipRoomtableCellInfoList[i];
				}
			}
			
			return null;
		}

		public VipRoomtableCellInfo[] GetRoomList()
		{
			// ToArray returns a new array each call, so callers cannot change the list's order or
			// size through it. The room objects themselves are shared.
			return _vipRoomtableCellInfoList.ToArray();
		}

		/// <summary>
		/// 通过消息中返回的vipRoom添加到数据列表中
		/// </summary>
		/// <param name="info"></param>
        public void AddRoomInfo( VipRoomtableCellInfo info )
		{
            // Appends without checking for an existing room id.
            _vipRoomtableCellInfoList.Add(info);
		}
	}
}
