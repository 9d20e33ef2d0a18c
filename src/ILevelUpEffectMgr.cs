/*
 * Adds a level-up effect overload that takes only a level.
 */
using UnityEngine;

public interface ILevelUpEffectMgr : IBaseEffectMgr
{
    void playEffect(uint level);
}
