/*
 * Tracks red dots for one group, with one RedDotItem per type; the group shows a dot while at
 * least one shown type is counted. A shown type counts only when it has no switch defined or its
 * switch flag is on.
 */
using System.Collections.Generic;

namespace ValbeRo
{
	public class RedDotItem
	{
		public int type;
		public bool show;
		public int number;
		public bool clearFlag;
	}


	public class RedDotGroupInfo
	{
		private Dictionary<int, RedDotItem> _dataDict = new Dictionary<int, RedDotItem>();
		private int _redDotCount;
		private HashSet<int> _countedTypes = new HashSet<int>();

		public RedDotItem GetDataItem(int type)
		{
			if (_dataDict.ContainsKey(type))
			{
				return _dataDict[type];
			}
			return null;
		}

		public void setData(int type, bool show, int count = 0, bool clearFlag = false)
		{
			// An unchanged show value returns early, so number and clearFlag are not updated in
			// that case.
			if (_dataDict.ContainsKey(type))
			{
				if (show == _dataDict[type].show)
					return;
			}
			else
			{
				_dataDict[type] = new RedDotItem();
				_dataDict[type].type = type;
			}

			_dataDict[type].show = show;
			_dataDict[type].number = count;
			caculateCount(type, show);
			// clearFlag only moves from false to true; once it is set, it stays set.
			if (!_dataDict[type].clearFlag)
				_dataDict[type].clearFlag = clearFlag;
		}

		private void caculateCount(int type, bool show)
		{
			// The count drops on a hide only for a type it was raised for.
			if (!show)
			{
				if (_countedTypes.Remove(type))
					_redDotCount--;
				return;
			}
			SwitchDefine switchDef = ManagerBase<RedDotManager,IRedDotManager>.instance.GetReddotSwitch((RedDotType)type);
			if(switchDef == default(SwitchDefine))
			{
				// The set counts each type at most once, so showing type 5 twice adds 1.
				if (_countedTypes.Add(type))
					_redDotCount++;
				return;
			}
			if(!QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(switchDef,false))
				return;
			if (_countedTypes.Add(type))
				_redDotCount++;
		}

		public bool isShowGroupRedDot()
		{
			if (_redDotCount > 0)
				return true;
			return false;
		}

	}
}
