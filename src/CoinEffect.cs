/*
 * Flies one pooled coin from a start point to a target. play places the coin and waits out a delay
 * in a coroutine, then fires the animator trigger. The animator's first event starts a DOTween
 * move that ends in hide. init must run first, since it finds the animator that the delayed step
 * uses.
 */
using DG.Tweening;
using ValbeRo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinEffect : BaseEffect
{
    private Vector3 _toV3;

    private FishAnimator _animator;
    public float moveDuration;



    public string triggerName;

    public override void init(Transform parent, UIDepth.SortingLayerName sortLayer, int order)
    {
        base.init(parent, sortLayer, order);
        _animator = UITools.find<FishAnimator>(_transform, "coin");
        switch (sortLayer)
        {
            case UIDepth.SortingLayerName.UIEffect:
                {
                    // Coins on the UIEffect layer are scaled 72 times in x and y; hide sets the
                    // scale back to one.
                    _transform.localScale = new Vector3(72, 72, 1f);
                    break;
                }
        }
    }

    public void play(Vector3 from, Vector3 to, float delay)
    {
        transform.position = from;
        _toV3 = to;
        StartCoroutine(this.delay(delay));
    }

    private IEnumerator delay(float delay)
    {
        yield return new WaitForSeconds(delay);

        _animator.clear();
        _animator.onEvent1 = move;
        _animator.SetTrigger(triggerName);
    }
    //移动
    protected void move()
    {
        var sequence = DG.Tweening.DOTween.Sequence();

        sequence.Append(_transform.DOMove(_toV3, moveDuration));

        sequence.OnComplete(hide);
    }

    protected override void hide()
    {
        base.hide();
        _transform.localScale = Vector3.one;
    }
}
