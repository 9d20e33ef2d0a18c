/*
 * Base for a pooled notice that shows a message at full opacity, holds it, fades it out with a
 * DOTween sequence, then deactivates itself and goes back to the pool. show runs init and then
 * play; subclasses override onAwake, init, play or hide to change the children found, the setup,
 * the timing or the teardown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;

public class ShowNotifyItem : QWMonoBehaviour {

    protected Text text;
    protected CanvasGroup canvasGroup;
    protected Sequence sequence = null;
    public float duration = 3.0f;
    public float disappear = 1.0f;
	// Use this for initialization
    void Awake()
    {
        onAwake();
    }
    protected override void onAwake()
    {
        text = UITools.findChild<Text>(transform, "Text", false);
        canvasGroup = transform.GetComponent<CanvasGroup>();
        if (canvasGroup == null)
        {
            canvasGroup = gameObject.AddComponent<CanvasGroup>();
        }
    }

    protected virtual void init(string msg) 
    {         
        gameObject.SetActive(true);
        text.gameObject.SetActive(true );
        text.text = msg;
        canvasGroup.alpha = 1;
        
    }

    public void show(string msg, Vector3 pos)
    {
        transform.position = pos;

        show(msg);
    }

    public virtual void show(string msg)
    {        
        // Null or empty messages are ignored: neither the text nor the alpha changes and no
        // sequence starts.
        if (StringTools.IsNullOrEmpty(msg))
        {
            return;
        }

        init(msg);
        play();
    }

    protected virtual void play()
    {
        // A sequence that is still playing is restarted from its start rather than rebuilt; a
        // finished one is replaced.
        if (sequence != null && sequence.IsPlaying())
        {
            sequence.Restart();
            
            return;
        }

        Tween disappearTween = DOTween.To(getAlpha, setAlpha, 0, disappear);
        sequence = DOTween.Sequence();            
        // With the defaults of 3 and 1, the message holds for 2 seconds, then fades over 1.
        sequence.PrependInterval(duration - disappear);
        sequence.Append(disappearTween);
        sequence.OnComplete(this.hide);
    }

    protected virtual void hide()
    {        
        gameObject.SetActive(false);
        MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(gameObject, 0f);
    }

    float getAlpha()
    {
        return canvasGroup.alpha;
    }

    void setAlpha(float x)
    {
        canvasGroup.alpha = x;
    }
}
