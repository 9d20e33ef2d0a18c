/*
 * Caches the room and area lists. Rooms are keyed by id; a room's fixed fields are set on first
 * arrival and later calls only refresh its online count. Areas are kept in arrival order. Lookups
 * return null instead of throwing when nothing matches, and clear() empties both collections.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace QWData
{
	/// <summary>
	/// One room entry, built by DataRoomList.addRoom.
	/// </summary>
	public class RoomItem
	{
		public uint id;
		public string name;
		public uint onlineCount;
		public NORMAL_ROOMLEVEL level;
		public ROOM_TYPE type;
		public string gunlist;
		public long minGoldLimit;
		public long maxGoldLimit;
		public long higherRoomGold;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clear()
		{
			id = 0;
			name = string.Empty;
			onlineCount = 0;
			level = NORMAL_ROOMLEVEL.NONE;
		}
	}

	public class AreaItem
	{
		public uint areaId;
		public ROOM_TYPE type;
		public string areaName;
		public string note;
		public uint gameId;
		public string gameName;
	}

	public class DataRoomList : DataModule<DataRoomList>
	{
		/// <summary>
		/// Keyed by room id, so each id is stored once.
		/// </summary>
		Dictionary<uint, RoomItem> _roomList = new Dictionary<uint, RoomItem>();
		/// <summary>
		/// Duplicates are allowed; getAreaInfo returns the first area of a given type.
		/// </summary>
		List<AreaItem> _areaList = new List<AreaItem>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clear()
		{
			_areaList.Clear();
			_roomList.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addRoom(FishStructs.RoomListData item)
		{
			// Every room added here is typed Normal, so getRoomList(ROOM_TYPE.Normal) returns the
			// same rooms as an unfiltered call.
			ROOM_TYPE type = ROOM_TYPE.Normal;
			RoomItem iteminfo;
			// A known room keeps its first-seen name, limits and level; only onlineCount below is
			// refreshed.
			if (_roomList.ContainsKey(item.room_id))
			{
				iteminfo = _roomList[item.room_id];
			}
			else
			{
				iteminfo = new RoomItem();
				iteminfo.type = type;
				iteminfo.id = item.room_id;
				iteminfo.name = item.room_name;
				iteminfo.gunlist = item.gunlist;
				iteminfo.minGoldLimit = item.mincoin;
				iteminfo.maxGoldLimit = item.maxchage_count;
				iteminfo.higherRoomGold = item.chage_count;

				_roomList[iteminfo.id] = iteminfo;

				// Only these three ids receive a level; any other id keeps the level a new
				// RoomItem starts with, so getNormalItem cannot find it by LOW, MIDDLE or HIGH.
				switch (item.room_id)
				{
					case 16781313:				//普通房平民
						iteminfo.level = NORMAL_ROOMLEVEL.LOW;
						break;

					case 16781314:				//普通房渔霸
						iteminfo.level = NORMAL_ROOMLEVEL.MIDDLE;
						break;

					case 16781315:				//普通房渔王
						iteminfo.level = NORMAL_ROOMLEVEL.HIGH;
						break;
					default:
						break;
				}
			}

			iteminfo.onlineCount = item.online_numbers;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addArea(AreaItem area)
		{
			_areaList.Add(area);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomItem getNormalItem(NORMAL_ROOMLEVEL level)
		{
			RoomItem[] items = getRoomList(ROOM_TYPE.Normal);
			if (items == null)
				return null;
			// Returns the first room whose level matches; with several such rooms, which one wins
			// depends on dictionary value order.
			foreach (var item in items)
			{
				if (item.level == level)
					return item;
			}
			return null;
		}


		/// <summary>
		/// None means no filter. Any other type returns a fresh array of matching rooms, empty when
		/// none match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomItem[] getRoomList(ROOM_TYPE type = ROOM_TYPE.None)
		{
			RoomItem[] roomlist;
			roomlist = _roomList.Values.ToArray();
			if (type == ROOM_TYPE.None)
				return roomlist;

			List<RoomItem> lst = new List<RoomItem>();
			for (int idx = 0, c = roomlist.Length; idx < c; idx++)
			{
				if (roomlist[idx].type == type)
				{
					lst.Add(roomlist[idx]);
				}
			}

			return lst.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomItem getRoomInfo(uint id)
		{
			if (_roomList.ContainsKey(id))
				return _roomList[id];

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AreaItem getAreaInfo(ROOM_TYPE type)
		{
			for (int idx = 0, c = _areaList.Count; idx < c; idx++)
			{
				if (_areaList[idx].type == type)
				{
					return _areaList[idx];
				}
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void enterHall()
		{
			base.enterHall();
		}
	}
}
