/*
 * Moves the wave from one point to another over duritation with a DOTween sequence, hides it when
 * the move ends, and plays the wave sound once at the start.
 */
using DG.Tweening;
using UnityEngine;

public class WaveEffect : BaseEffect
{
    protected override void onAwake()
    {
    }

    public override void play(Vector3 from, Vector3 to, object parm = null)
    {
        this.gameObject.transform.position = from;
        Sequence mSequence = DOTween.Sequence();
        mSequence.Append(this.transform.DOMove(to, this.duritation));
        mSequence.OnComplete(this.hide);
        ValbeRo.MonoManagerBase<ValbeRo.SoundManager, ValbeRo.ISoundManager>.instance.playGame(string.Format("game/wave", new object[0]), 1f);
    }
}
