/*
 * Shows the LevelUpEffect popup at the origin when the user levels up, either with the event's
 * gold or with no reward through playEffect(uint); both paths are gated on SwitchFlag for
 * USER_LEVEL.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class LevelUpEffectMgr : BaseEffectMgr, ILevelUpEffectMgr
{
	protected override void onAwake()
	{
		base.onAwake();
		_resPath = "GameScene/LevelUp/";
		register(Event_GAME.userLevelUp, onUserLevelUp);
	}
	/// <summary>
	/// Every prefab name resolves to the LevelUpEffect class.
	/// </summary>
	protected override string getClassName(string prefab)
	{
		return "LevelUpEffect";
	}

	private void onUserLevelUp(int id, object param)
	{
		if (param == null)
		{
			return;
		}

        // Only an exact RewardData payload passes; a subclass would be dropped too.
        if (param.GetType() != typeof(ValbeRo.RewardData))
		{
			return;
		}

        RewardData data = param as RewardData;

        if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.USER_LEVEL, false))
        {
			playEffect(Vector3.zero, DataModule<DataUser>.instance.level, data.gold, "LevelUpEffect");
        }
	}
	public void playEffect(uint level)
	{
        if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.USER_LEVEL, false))
        {
            playEffect(Vector3.zero, level, 0, "LevelUpEffect");//奖品关闭
        }
    }

	private void onQuit()
	{
		WaitWindow.instance.show();
	    DaldaDor.ReqQuitRoom.sendRequest();
	}
}
