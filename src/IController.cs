/*
 * Per-scene controller contract exposing a coin transform, its window manager, a window factory
 * and the scene that comes next.
 */
using ValbeRo;
using UnityEngine;

public interface IController
{
    Transform CoinTrans { get;}
		IWindowManager windowMgr
	{
		get;
	}
	WindowBase createWindow<T>()where T : WindowBase;
	SCENE nextScene { get; }
}
