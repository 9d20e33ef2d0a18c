/*
 * Frozen effect contract with a paired start call, PlayEffect, and end call, EndEffect.
 */
using UnityEngine;

public interface IFrozenEffectMgr
{
    void PlayEffect();
    void EndEffect();
}
