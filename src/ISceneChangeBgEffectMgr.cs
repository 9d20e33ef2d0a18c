/*
 * Adds a background change effect overload that takes a sprite.
 */
using UnityEngine;

public interface ISceneChangeBgEffectMgr : IBaseEffectMgr
{
    void playEffect(Sprite sprite);
}
