/*
 * Scrolls broadcast messages right to left through a masked strip, one pooled item at a time.
 * Awake prepares the Mask child and calls the onAwake hook. Start then begins a loop: play takes a
 * message from getMsg and tweens an item past the left edge, and the tween's completion recycles
 * the item and calls play again.
 */
using DG.Tweening;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class BaseBroadcastMgr : MonoBehaviour
{
    protected RectTransform _mask;
    private UIDepth _depth;
    protected int capacity;
    protected string _defaultMsg;
    protected float tweenTime;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        // Needs a child named "Mask" with a RectTransform; its width sets how far each item
        // travels, and it parents every item.
        _mask = base.transform.FindChild("Mask").GetComponent<RectTransform>();
        Image component = _mask.GetComponent<Image>();
        if (component == null)
        {
            component = _mask.gameObject.AddComponent<Image>();
        }
        _depth = base.gameObject.GetComponent<UIDepth>();
        if (_depth == null)
        {
            _depth = base.gameObject.AddComponent<UIDepth>();
        }
        // Awake runs before Start, so fields a subclass sets here are ready for the first play.
        onAwake();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual string getMsg() {
        return string.Empty;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual BroadcastItem getItem() {
        GameObject obj2 = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject("UIItem/BroadcastItem", 20);
        BroadcastItem item = obj2.GetComponent<BroadcastItem>();
        if (item == null)
        {
            item = obj2.AddComponent<BroadcastItem>();
        }
        obj2.SetActive(true);
        UITools.addChild(this._mask.transform, obj2, true);
        return item;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void onComplete(GameObject obj) {
        if (obj != null)
        {
            obj.SetActive(false);
            MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(obj, 0f);
        }
        this.play();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void onAwake() {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void play()
    {
        string msg = this.getMsg();
        // An empty message falls back to _defaultMsg, so the loop keeps going when getMsg has
        // nothing.
        if (StringTools.IsNullOrEmpty(msg))
        {
            msg = this._defaultMsg;
        }
        Vector2 sizeDelta = this._mask.sizeDelta;
        Vector3 targetPos = new Vector3(sizeDelta.x / 2f, 0f, 0f);
        BroadcastItem item = this.getItem();
        if (item.init(targetPos, msg))
        {
            // The item starts at half the mask width and ends at minus half the width less the
            // text length, so the text fully leaves the strip: width 800 and length 300 move x
            // from 400 to -700.
            float num3 = -this._mask.sizeDelta.x / 2f - item.lengthOfText();
            Vector3 vector3 = new Vector3(num3, 0f, 0f);
            this.play(item.gameObject, vector3);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void play(GameObject obj, Vector3 pos) {
        Sequence sequence = DOTween.Sequence();
        // Linear ease keeps the speed steady, and SetUpdate(true) makes the tween ignore
        // Time.timeScale.
        sequence.Append(obj.transform.DOLocalMove(pos, this.tweenTime, false).SetEase(Ease.Linear).SetUpdate(true).OnComplete(delegate {
            if (obj != null)
            {
                this.onComplete(obj);
            }
        }));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start() {
        this.play();
    }
}
