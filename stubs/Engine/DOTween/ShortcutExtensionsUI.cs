// Stand-in for DG.Tweening.ShortcutExtensions46 (Demigiant, DOTween's UI shortcuts): DOFade on an Image,
// tweening only the alpha of its color.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions46
    {
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                float start = target.color.a, change = endValue - start;
                return e => { Color c = target.color; c.a = start + change * e; target.color = c; };
            }));
        }
    }
}
