/*
 * A pooled diamond effect with an optional count label. onAwake clears the label under
 * Diamond/QWText and SetNumber fills it. MoveTo tweens the object to _to over 1.5 seconds, then
 * returns it to the pool manager.
 */
using DG.Tweening;
using ValbeRo;
using UnityEngine;

public class GameDiamondEffect : BaseEffect
{

    [SerializeField]
    public Vector3 _from;
    [SerializeField]
    public Vector3 _to;
    [SerializeField]
    public float _seconds;

    private QWText _number;
    protected override void onAwake()
    {
        base.onAwake();
        _number = TransformEx.FindChild<QWText>(_transform, "Diamond/QWText", false);
        _number.text = string.Empty;
    }



    public void SetNumber(uint count)
    {
        if (SystemObjectEx.IsNullOrDestroyed(_number)) return;
        // A count of 3 reads x3; 0 or 1 leaves the label blank.
        if (count > 1)
        {
            _number.text = string.Format("x{0}", count);
        }
        else
        {
            _number.text = string.Empty;
        }
    }


    //现在只用移动
    public void MoveTo()
    {
        base.transform.DOMove(_to, 1.5f).OnComplete(delegate { MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(base.transform.gameObject, 0f); });
    }
}
