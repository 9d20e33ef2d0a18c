/*
 * On start, a pending in-game join sets GAME as the next scene and enters the match; the wait
 * window is shown in every case.
 */
using ValbeRo;
using UnityEngine;

/// <summary>
/// Loading控制器
/// </summary>
public class LoadingController : ControllerBase<LoadingController> {
	/// <summary>
	/// 开始
	/// </summary>
	protected override void onStart()
	{
		base.onStart();
		if(JoinGameManager.instance.isInGameToJoin)
		{
			_nextScene = SCENE.GAME;
			JoinGameManager.instance.onEnterMatch();
		}
		WaitWindow.instance.show();
	}	
}
