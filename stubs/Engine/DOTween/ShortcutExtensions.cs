// Stand-in for DG.Tweening.ShortcutExtensions (Demigiant): the Transform shortcuts the game calls (DOMove,
// DOMoveY, DOLocalMove, DOLocalMoveX, DOScale, DORotate), tweening from the value found when the tween starts.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// DOTween's DOMove takes an optional snapping flag, but this stub has none and never
        /// rounds the position.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                Vector3 start = target.position, change = endValue - start;
                return e => target.position = start + change * e;
            }));
        }

        /// <summary>
        /// DOTween's DOMoveY also takes a snapping flag, but this stub has none.
        /// </summary>
        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                float start = target.position.y, change = endValue - start;
                return e => { Vector3 p = target.position; p.y = start + change * e; target.position = p; };
            }));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                Vector3 start = target.localPosition, change = endValue - start;
                return e =>
                {
                    Vector3 p = start + change * e;
                    if (snapping) p = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), (float)Math.Round(p.z));
                    target.localPosition = p;
                };
            }));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                float start = target.localPosition.x, change = endValue - start;
                return e =>
                {
                    Vector3 p = target.localPosition;
                    p.x = start + change * e;
                    if (snapping) p.x = (float)Math.Round(p.x);
                    target.localPosition = p;
                };
            }));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                Vector3 start = target.localScale, change = endValue - start;
                return e => target.localScale = start + change * e;
            }));
        }

        // RotateMode.Fast: Euler angles from the current rotation, each axis turning the short way round.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // DOTween's DORotate takes a RotateMode argument, but this stub takes none, so no
            // other mode can be chosen.
            return DOTween.Add(new ValueTweener(target, duration, () =>
            {
                Vector3 start = target.rotation.eulerAngles;
                Vector3 end = new Vector3(endValue.x > 360f ? endValue.x % 360f : endValue.x, endValue.y > 360f ? endValue.y % 360f : endValue.y, endValue.z > 360f ? endValue.z % 360f : endValue.z);
                Vector3 change = end - start;
                change = new Vector3(Shortest(change.x), Shortest(change.y), Shortest(change.z));
                return e => target.rotation = Quaternion.Euler(start + change * e);
            }));
        }

        private static float Shortest(float angle)
        {
            float abs = Math.Abs(angle);
            if (abs <= 180f) return angle;
            return angle > 0f ? -(360f - abs) : 360f - abs;
        }
    }
}
