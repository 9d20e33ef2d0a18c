/*
 * Holds the client's message board state: the page offset, the last non-empty page received,
 * whether the board is open, and the highest message id the user has seen. That id is stored per
 * user through SettingTool and reloaded on init and login. The manager moves MsgIndex before each
 * request and passes each reply to SetList. SetList raises the board red dot when the board is
 * closed and the first entry is newer than the saved id.
 */
using System.Collections.Generic;

namespace QWData
{
	public class DataMessageBoard : DataModule<DataMessageBoard> 
	{ 
		public const int CONST_REQUEST_COUNT = 20;
		private int _msgIndex = 0;
		public int MsgIndex
		{
			get { return _msgIndex; }
			set { _msgIndex = value; }
		}
		private List<FishStructs.MsgBoardInfo> _msgbrdList;
		public List<FishStructs.MsgBoardInfo> MsgbrdList
		{
			get { return _msgbrdList; }
		}
		private bool _isOpenMsgBoard = false;
		public bool IsOpenMsgBoard
		{
			get { return _isOpenMsgBoard; }
			set { _isOpenMsgBoard = value; }
		}
		private MessageBoardDes _messageBoardDes = null;
		public MessageBoardDes MessageBoardDes
		{
			get { return _messageBoardDes; }
			set { _messageBoardDes = value; }
		}

		private uint _visibleMaxMsgId = 0;
		public uint VisibleMaxMsgId
		{
			get { return _visibleMaxMsgId; }
			set
			{
				// Storage is written only when the value actually changes, so assigning the same
				// id again costs nothing.
				if (_visibleMaxMsgId != value)
				{
					_visibleMaxMsgId = value;
					SaveLocalMsgId(value);
				}
			}
		}

		public override void init()
		{
			base.init();
			IsOpenMsgBoard = false;
			MessageBoardDes = null;
			VisibleMaxMsgId = ReadLocalMsgId();
		}
		public override void onLogin()
		{
			base.onLogin();
			IsOpenMsgBoard = false;
			MessageBoardDes = null;
			VisibleMaxMsgId = ReadLocalMsgId();
		}
		public void SetList(List<FishStructs.MsgBoardInfo> infoList)
		{
			// Only the first entry's id is compared with the saved id, so the red dot check looks
			// at a single message.
			if (infoList.Count > 0 && VisibleMaxMsgId < infoList[0].id && !IsOpenMsgBoard) {
				ValbeRo.ManagerBase<ValbeRo.RedDotManager, ValbeRo.IRedDotManager>.instance.SendEvent(RedDotType.MessageBoard, true, 0, RedDotGroup.MessageBoard);
			}
			int count = infoList.Count;
			if (count == 0)
			{
				// Undoes one page step, and the previous list is kept. Example: ReqNextMsgbrdInfo
				// moves MsgIndex from 20 to 40; an empty reply brings it back to 20.
				_msgIndex = _msgIndex - CONST_REQUEST_COUNT;
				return;
			}
			_msgbrdList = infoList;
		}

		private string GetVisibleMaxMsgIdKey()
		{
			// The key includes the user's uin, so each account on the device keeps its own
			// last-seen id.
			string str = string.Format("VisibleMaxMsgIdKey_{0}", DataModule<DataUser>.instance.uin);
			return str;
		}
		private uint ReadLocalMsgId()
		{
			uint result = (uint)SettingTool.readInt(GetVisibleMaxMsgIdKey(), 0);
			return result;
		}
		private void SaveLocalMsgId(uint id)
		{
			SettingTool.save(GetVisibleMaxMsgIdKey(), id);
		}
	} 
} 
