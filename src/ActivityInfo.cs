/*
 * Wraps one server-sent activity entry. Init binds it to the config registered for its type and
 * fails if there is none, addOperInfo lazily creates the manager that collects its operation
 * items, and RecvReward claims rewards through that manager.
 */
using FishStructs;
using ValbeRo;

public class ActivityInfo
{
	public uint id;
	public ActivityConfigItem config = null;
	public int index = 0;
	public string title;
	public uint beginTime;
	public uint endTime;
	public string contentTitle;

	private ActivityOprateInfoMgr _operMgr = null;
	public string strRule = null;
	public bool Init(ActivityList data)
	{
		config = QWData.DataModule<QWData.DataActivityConfig>.instance.GetActivityConfig((int)data.type);
		if (config == null)
		{
			return false;
		}
		id = data.type_id;

		//	index大的显示在前面
		index = (int)data.priority;

		title = data.title;
		
		return true;
	}

	public void addOperInfo(ActivityOprateInfo data)
	{
		if (SystemObjectEx.IsNullOrDestroyed(_operMgr))
		{
			_operMgr = new ActivityOprateInfoMgr();
		}
		_operMgr.Add(data);
	}

	public bool CanReceived()
	{
		if (_operMgr == null) return false;
		if (_operMgr.canRecvCount > 0) return true;
		return false;
	}

	// 领取奖励
	public uint RecvReward(uint id)
	{
		if (SystemObjectEx.IsNullOrDestroyed(_operMgr)) return 0;
		uint reward = _operMgr.RecvReward(id);
		// This runs after the claim so the red dot reflects the claimable count that remains;
		// entries whose redDot is 0 skip it.
		if (config.redDot != 0)
		{
			RedDotManager.instance.SendEvent(config.redDot, _operMgr.canRecvCount > 0, 0,RedDotGroup.Activity);
		}
		return reward;
	}

	public void ReqRule()
	{
		if (StringTools.IsNullOrEmpty(strRule))
		{
			ReqmsgBase.getNewItem<ReqGetRule>().req(this.id);
		}
	}

	public static int sort(ActivityInfo a, ActivityInfo b)
	{
		//	降序
		if (a.index < b.index) return 1;
		else if (a.index == b.index) return 0;
		// Higher index comes first: indexes 5 and 2 give -1, putting 5 ahead, and equal indexes
		// give 0.
		return -1;
	}

	public ActivityOprateInfo[] GetOprateList()
	{
		if (SystemObjectEx.IsNullOrDestroyed(_operMgr))
		{
			return null;
		}
		return _operMgr.GetList();
	}

	
}
