/*
 * A scene-transition background that shows a sprite inside a mask, tweens the mask's width down
 * over duritation seconds with DOTween, then deactivates. play(Sprite) bypasses onPlay, so no
 * Invoke timer runs, and this hide only deactivates without recycling to the pool.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SceneChangeBgEffect : BaseEffect
{
    private RectTransform mask;
    private Image maskImage;
    #region method
    protected override void onAwake()
    {
        mask = transform.Find("Mask").GetComponent<RectTransform>();
        maskImage = transform.Find("Mask/Image").GetComponent<Image>();
        gameObject.SetActive(false);
    }

    public void play(Sprite sprite)
    {
        if (sprite == null)
        {
            return;
        }

        gameObject.SetActive(true);
        gameObject.transform.position = Vector3.zero;
        // The width is reset on every play, so each tween runs from 1434.4 down to -293.6.
        mask.sizeDelta = new Vector2(1434.4f, 720);

        maskImage.sprite = sprite;
        Tween tween = DOTween.To(getter, setter, -293.6f, duritation);

        Sequence sequence = DOTween.Sequence();
        sequence.Append(tween);
        sequence.OnComplete(hide);
    }

    private float getter()
    {
        return mask.sizeDelta.x;
    }
    /// <summary>
    /// Only the width changes; the height is kept.
    /// </summary>
    private void setter(float width)
    {
        mask.sizeDelta = new Vector2(width, mask.sizeDelta.y);
    }

    protected override void hide()
    {
        gameObject.SetActive(false);
    }
    #endregion

}
