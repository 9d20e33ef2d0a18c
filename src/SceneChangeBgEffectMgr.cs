/*
 * Finds the SceneChangeBgEffect child once on awake and forwards sprites to it, ignoring calls
 * when no such child exists.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SceneChangeBgEffectMgr : BaseEffectMgr, ISceneChangeBgEffectMgr
{
    private SceneChangeBgEffect effect;
    #region method
    protected override void onAwake()
    {
        base.onAwake();
        effect = _transform.findChild<SceneChangeBgEffect>("SceneChangeBgEffect", false);
    }

    public void playEffect(Sprite sprite)
    {
        if (effect == null)
        {
            return;
        }

        effect.play(sprite);
    }

    #endregion

}
