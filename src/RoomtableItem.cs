/*
 * A table-list row that shows one room table: a number label and four corner seats. onAwake builds
 * one ItemUser per seat from the children of "UserList". init stores the RoomTable, show fills the
 * label and gives each seat its user, and clear resets the row. Each seat shows either a player's
 * name and coins or a join button, which opens a wait window and sends a join request for that
 * table and seat.
 */
using System;
using System.Collections.Generic;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class RoomtableItem : UITableItemBase
{
	private QWText _tableIndex;
	private RoomTable _data;

	/// <summary>
	/// One entry per seat, keyed by corner, filled once in onAwake.
	/// </summary>
	private Dictionary<UserSeat, ItemUser> _userList = new Dictionary<UserSeat, ItemUser>();

	protected override void onAwake()
	{
		_tableIndex = UITools.findChild<QWText>(_transform, "tableCount");
		Transform root = _transform.FindChild("UserList");
		_userList[UserSeat.leftTop] = ItemUser.getUserItem(root, "leftTop", UserSeat.leftTop);
		_userList[UserSeat.leftBottom] = ItemUser.getUserItem(root, "leftBottom", UserSeat.leftBottom);
		_userList[UserSeat.rightTop] = ItemUser.getUserItem(root, "rightTop", UserSeat.rightTop);
		_userList[UserSeat.rightBottom] = ItemUser.getUserItem(root, "rightBottom", UserSeat.rightBottom);
	}

	public override void clear()
	{
		_data = null;
		foreach (var VARIABLE in _userList)
		{
			VARIABLE.Value.clear();
		}
	}

	public override void init(object data)
	{
		// The as cast leaves _data null for any other type, so show then does nothing.
		_data = data as RoomTable;
	}

	public override void show()
	{
		if (ReferenceEquals(_data, null))
			return;
		_tableIndex.text = string.Format(LanguageManager.getValue(171030040), _data.num);
		foreach (var VARIABLE in _userList)
		{
			// A null user from getUser makes the seat show its join button instead of a player.
			VARIABLE.Value.show(_data.index, _data.getUser(VARIABLE.Key));
		}
	}

	private ItemUser getUser(UserSeat seat)
	{
		if (_userList.ContainsKey(seat))
			return _userList[seat];
		return null;
	}

	private class ItemUser
	{
		private Text _name;
		private Text _coin;

		private Transform _join;
		private Transform _player;

		/// <summary>
		/// Table index and seat number sent by onJoin; show sets _index each time and clear resets
		/// it to 0.
		/// </summary>
		private UInt32 _index;
		private UInt16 _seat;

		public ItemUser()
		{
		}

		public void init(Transform root, UserSeat seat)
		{
			_seat = Convert.ToUInt16(seat);
			_join = root.FindChild("join");
			_player = root.FindChild("player");
			_name = UITools.findChild<Text>(_player, "name");
			_coin = UITools.findChild<Text>(_player, "textCoin");
			QWButton.initButton(_join, "btnJoin", onJoin);
			// Both views start hidden, so the seat shows nothing until show runs.
			clear();
		}

		public void show(int index, RoomTableUser user)
		{
			_index = (uint) index;
			if (user != null)
			{
				_join.gameObject.SetActive(false);
				_player.gameObject.SetActive(true);
				_name.text = user.name;
				NumText.setNumber(_coin, user.coinCount);
			}
			else
			{
				_join.gameObject.SetActive(true);
				_player.gameObject.SetActive(false);
			}
		}

		public void onJoin()
		{
			WaitWindow.instance.show();
			var data = ReqmsgBase.getNewItem<DaldaDor.ReqJoinSpecifyTable>();
			// The request carries HighRoomID, the index from the latest show, and this seat's
			// number.
			data.req(DataRoomTable.instance.HighRoomID, _index, _seat);
		}

		public static ItemUser getUserItem(object root, object name, UserSeat seat)
		{
			Transform childObj;
			ItemUser itemUser;
			// Returns null when root is null or has no child with that name.
			if (ReferenceEquals(root, null)) return null;
			childObj = ((Transform) root).FindChild((string) name);
			if (childObj == null) return null;
			itemUser = new ItemUser();
			itemUser.init(childObj, seat);
			return itemUser;
		}

		public void clear()
		{
			_index = 0;
			_player.gameObject.SetActive(false);
			_join.gameObject.SetActive(false);
		}
	}
}
