/*
 * Wait window contract; show defaults to zero wait time, showTime false and no callback.
 */
using System;
using UnityEngine;

public interface IWaitWindow
{
    void show(float waitTime = 0f, bool showTime = false, System.Action timefunc = null);
    void hide();
}
