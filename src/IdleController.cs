/*
 * Idle page controller whose constructor only sets MATCH as the next scene.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 空闲页面控制器
/// </summary>
public class IdleController : ControllerBase<IdleController> {

    public IdleController()
	{
		_nextScene = SCENE.MATCH;	
	}
}
