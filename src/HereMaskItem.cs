/*
 * Fades a mask from full opacity to invisible on a fixed timeline, then only deactivates it,
 * reusing the base notice item's tween fields without its Text child or pooling.
 */
using UnityEngine;
using DG.Tweening;

public class HereMaskItem : ShowNotifyItem
{
    protected override void onAwake()
    {
        canvasGroup = transform.GetComponent<CanvasGroup>();
        if (canvasGroup == null)
        {
            canvasGroup = gameObject.AddComponent<CanvasGroup>();
        }
        // With duration 3 and disappear 1, the mask stays opaque for 2 seconds, then fades over
        // the last second.
        disappear = 1.0F;
        duration = 3.0f;
    }

    public void show()
    {
        canvasGroup.alpha = 1;
        play();
    }

    protected override void play()
    {
        if (sequence != null && sequence.IsPlaying())
        {
            sequence.Restart();
            return;
        }

        Tween disappearTween = DOTween.To(getAlpha, setAlpha, 0, disappear);
        sequence = DOTween.Sequence();
        sequence.PrependInterval(duration - disappear);
        sequence.Append(disappearTween);
        sequence.OnComplete(this.hide);
    }

    protected override void hide()
    {
        gameObject.SetActive(false);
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
