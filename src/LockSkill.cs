/*
 * Lock-fish skill: shows its button on a refresh for its own props type, reads the lock props
 * data, and announces the local player's lock start and end as game events.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class LockSkill : SkillBase
{
	public LockSkill()
	{
		type = PropsType.TYPE_LOCK_FISH_SKILL;
	}

	public override void Refresh(int id, object param)
	{
		PropsType type = (PropsType)param;
		if (type == PropsType.TYPE_LOCK_FISH_SKILL)
		{
            ShowBtn();
		}
	}

	public override PropsInfo GetData()
    {
        return DataModule<DataProps>.instance.SkillLock;
    }

    public override void StartSkill()
    {
        EventSystem.sendEvent(Event_GAME.SelfLockSkillStart);
    }

    public override void EndSkill()
    {
        EventSystem.sendEvent(Event_GAME.SelfLockSkillEnd);
    }
}
