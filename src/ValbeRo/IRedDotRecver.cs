/*
 * Red-dot display target that exposes its RectTransform and int type, and shows or hides with a
 * count.
 */
using UnityEngine;

namespace ValbeRo
{
    public interface IRedDotRecver
    {
        RectTransform DotTrans { get; }

        int dotType { get; }

        void Show(bool show, int count);
    }
}
