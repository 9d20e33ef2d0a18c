/*
 * Energy pickup effect that appears at the start point, waits two seconds, glides to the target
 * over one second and then hides.
 */
using ValbeRo;
using UnityEngine;
using DG.Tweening;

public class EnergyEffectAppear : BaseEffect
{
	protected override void onAwake ()
	{
        base.onAwake ();
	}

	public override void play(Vector3 from, Vector3 to, object parm = null)
	{
        gameObject.SetActive(true);
        gameObject.transform.position = from;
        Sequence sequence = DOTween.Sequence();
        sequence.PrependInterval(2.0f);
        sequence.Append(transform.DOMove(to, 1.0f));
        // hide runs only when the whole sequence ends, so the object stays visible for the full
        // three seconds.
        sequence.OnComplete(hide);
    }
}
