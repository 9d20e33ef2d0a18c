/*
 * Plays a wave sweeping from x 12 to x -12 each time the scene-change event fires. onAwake sets
 * the resource folder and registers the handler, and playEffect starts a coroutine that fetches
 * the Wave effect and plays it.
 */
using System.Collections;
using UnityEngine;

public class WaveEffectMgr : BaseEffectMgr, IWaveEffectMgr, IBaseEffectMgr
{
    protected override void onAwake()
    {
        base.onAwake();
        this._resPath = "GameScene/Wave/";
        register(Event_GAME.sceneChange, this.onChgScene);
    }

    public void playEffect()
    {
        this.playAsync();
    }

    private void playAsync()
    {
        StartCoroutine(this.playProc());
    }

    private IEnumerator playProc()
    {
        WaveEffect effect = this.getEffect<WaveEffect>("Wave");
        if (effect == null)
            yield break;
        effect.play(new Vector3(12, 0, 0), new Vector3(-12, 0, 0));
        // All the work happens in the first step, and the coroutine ends after yielding one frame.
        yield return null;
    }

    private void playSync()
    {
        WaveEffect effect = this.getEffect<WaveEffect>("Wave");
        if (effect == null)
            return;
        effect.play(new Vector3(12, 0, 0), new Vector3(-12, 0, 0));
    }

    private void onChgScene(int id, object param)
    {
        this.playEffect();
    }
}
