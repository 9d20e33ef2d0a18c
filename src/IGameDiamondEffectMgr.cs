/*
 * Adds PlayEffect, capitalized unlike the inherited playEffect overloads, carrying a diamond count
 * between two points.
 */
using UnityEngine;

public interface IGameDiamondEffectMgr : IBaseEffectMgr
{
    void PlayEffect(UnityEngine.Vector3 from, 
                    UnityEngine.Vector3 To,
                    uint Num,
                    string prefab);
}
