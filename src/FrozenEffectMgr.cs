/*
 * Freezes the scene on pause events. It plays a sound, shows a frozen overlay, stops the caustics
 * animation and turns off animators on fish currently fully on screen, then undoes this on resume.
 * The overlay is made once from the FrozenEffect prefab, parented to this manager and reused by
 * toggling its active state. At start it also checks whether the scene is already frozen, so a
 * manager created during a freeze still shows the effect.
 */
using System.Collections.Generic;
using ValbeRo;
using QWData;
using UnityEngine;

public class FrozenEffectMgr : BaseEffectMgr, IFrozenEffectMgr
{
    private BaseEffect _effect;

    protected override void onAwake()
    {
        base.onAwake();
        _resPath = "GameScene/FrozenEffect/";
    }

    protected override void onStart()
    {
        base.onStart();
        ISceneInfo scene = DataGame.instance.scene;
        if (!SystemObjectEx.IsNullOrDestroyed(scene))
        {
            if (scene.isFrozen)
            {
                PlayEffect();
            }
        }

        // The handlers are registered after the initial check, so a freeze already in progress at
        // start goes straight through PlayEffect.
        base.register(Event_GAME.ScenePause, OnBegin);
        base.register(Event_GAME.SceneResume, OnEnd);
    }
    private void OnBegin(int id, object param)
    {
        PlayEffect();
    }

    private void OnEnd(int id, object param)
    {
        EndEffect();
    }

    public void PlayEffect()
    {
        SoundManager.instance.playGame("hit/timebomb", 1f);
        ShowEffect();
        GameController.instance.causticsNode.ControlAnimator(false);
        FrozenFish(false);
    }

    public void EndEffect()
    {
        GameController.instance.causticsNode.ControlAnimator(true);
        FrozenFish(true);
        ReleasEffect();
    }

    private void ShowEffect()
    {
        // Rebuilds the overlay if it was never made or if its object was destroyed.
        if (SystemObjectEx.IsNullOrDestroyed(_effect))
        {
            _effect = getEffect("FrozenEffect");

            if (!SystemObjectEx.IsNullOrDestroyed(_effect))
            {
                _effect.transform.SetParent(transform);
                _effect.transform.localPosition = Vector3.zero;
            }
        }

        if (!SystemObjectEx.IsNullOrDestroyed(_effect))
        {
            _effect.gameObject.SetActive(true);
        }
    }

    protected override string getClassName(string prefab)
    {
        return $"{prefab}";
    }

    private void ReleasEffect()
    {
        if (!SystemObjectEx.IsNullOrDestroyed(_effect))
        {
            _effect.gameObject.SetActive(false);
        }
    }

    private void FrozenFish(bool flag)
    {
        // Only fish in this list at call time are touched here.
        List<GameFish> list = new List<GameFish>();
        GameSceneMgr.instance.FishMgr.getInFullscreenFish(ref list);

        for (int index = 0; index < list.Count; ++index)
        {
            list[index].EnableAnmator(flag);
        }
    }
}
