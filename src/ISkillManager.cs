/*
 * Skill contract keyed by PropsType; AddSkill needs a SkillBase subtype with a parameterless
 * constructor and takes a SkillButton.
 */
using UnityEngine;

public interface ISkillManager
{
    SkillBase GetSkill(QWData.PropsType type);
    void ExecSkill(QWData.PropsType type);
    void AddSkill<T>(SkillButton btn) where T : SkillBase, new();
}
