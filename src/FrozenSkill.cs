/*
 * Frozen-fish skill: shows its button when a refresh carries its own props type, and reads its
 * props data from the props module.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class FrozenSkill : SkillBase
{
	public FrozenSkill()
	{
		type = PropsType.TYPE_FROZEN_FISH_SKILL;
	}

	public override void Refresh(int id, object param)
	{
        PropsType type = (PropsType)param;
        if (type == PropsType.TYPE_FROZEN_FISH_SKILL)
        {
            ShowBtn();
        }
	}

    public override PropsInfo GetData()
    {
        return DataModule<DataProps>.instance.SkillFrozen;
    }
}
