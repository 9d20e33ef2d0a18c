/*
 * Day button component that stores the day number assigned by the panel and shows or hides its red
 * dot through a RedDotRecver on the same object.
 */
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;

public class SevenDaysButton : QWMonoBehaviour
{
    [HideInInspector]
    public int btnId;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        // Requires a RedDotRecver on this object; it places the dot at offset (-7, -9).
        base.GetComponent<RedDotRecver>().pos = new Vector2(-7f, -9f);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void showRedDot(bool show)
    {
        base.GetComponent<RedDotRecver>().Show(show, 0);
    }
}
