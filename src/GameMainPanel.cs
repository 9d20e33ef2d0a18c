/*
 * Chooses which main panel component to add, based on the room type, when the object wakes. Master
 * rooms get the plain BaseGameMainPanel; Normal, Match and Vip rooms get their own subclasses; any
 * other type falls back to the normal panel. At start the chosen panel is handed to GameController
 * as GameMainUI, but only when a controller exists.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class GameMainPanel : QWMonoBehaviour
{
	private BaseGameMainPanel _panel;

	// Use this for initialization
	protected override void onAwake()
	{
		base.onAwake();
		_panel = makePanel();
	}

	protected override void onStart()
	{
		if (!ControllerBase<GameController>.instance.IsNullOrDestroyed())
		{
			//赋值panel
			GameController.instance.GameMainUI = _panel;
		}
	}

	/// <summary>
	/// 生成面板
	/// </summary>
	private BaseGameMainPanel makePanel()
	{
		BaseGameMainPanel panel = null;
		RoomType roomType = DataGame.instance.room.roomType;
		switch (roomType)
		{
		case RoomType.Master:
			panel = gameObject.AddComponent<BaseGameMainPanel>();
			break;
		case RoomType.Normal:
			panel = gameObject.AddComponent<NormalGameMainPanel>();
			break;
		case RoomType.Match:
			panel = gameObject.AddComponent<MatchGameMainPanel>();
			break;
		case RoomType.Vip:
			panel = gameObject.AddComponent<VipGameMainPanel>();
			break;
		default:
			//如果以上几种都不是
            panel = gameObject.AddComponent<NormalGameMainPanel>();
			break;
		}
		return panel;
	}
}
