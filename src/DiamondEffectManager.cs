/*
 * Forwards each diamond effect request unchanged to the effect manager held by the current game
 * scene manager.
 */
using UnityEngine;

public class DiamondEffectManager : ValbeRo.MonoManagerBase<DiamondEffectManager, ValbeRo.IDiamondEffectManager>, ValbeRo.IDiamondEffectManager
{

    public void PlayEffect(Vector3 from, Vector3 to, uint num, string prefab) {
        GameSceneMgr.instance.DiamondEffectMgr.PlayEffect(from, to, num, prefab);
    }

}
