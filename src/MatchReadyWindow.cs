/*
 * Pauses player input and auto-fire on start, then shows the ready-phase countdown about once a
 * second. When the status leaves Ready or the countdown goes negative, it restores input and
 * auto-fire and hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 比赛开始倒计时界面
/// </summary>
public class MatchReadyWindow : QWMonoBehaviour
{
	private System.DateTime lastTime = new System.DateTime();
	private Text countDown;

	void Awake()
	{
		countDown = UITools.findChild<Text>(_transform, "CountDown/NO1", false);
	}

	void Start()
	{
		// Start runs once per component instance, so re-enabling the window later does not pause
		// input again.
		ValbeRo.ControllerBase<GameController>.instance.inputMgr.pause();
		ValbeRo.EventSystem.sendEvent(Event_GAME.autoFireAvailable, false);	//自动开炮暂停
	}

	/// <summary>
	/// 每帧倒计时显示界面
	/// </summary>
	void Update()
	{
		var now = System.DateTime.Now;
		var duration = now - lastTime;
		if (duration.TotalSeconds < 1f)
			return;

		lastTime = now;

		var roomData = QWData.DataModule<QWData.DataMatch>.instance.curMatchRoomData;
		if (roomData == null)
			return;

		//类型不是Ready的话就关掉Ready窗口
		if (roomData.curStatus.GetType() != typeof(ValbeRo.MatchStatusReady))
		{
			onExit();
			return;
		}

		// A positive value shows the number, zero shows a localized text, and a negative value
		// closes the window.
		var time = roomData.curStatus.timeCountDown;
		if (time > 0)
		{
			countDown.text = string.Format("{0}", time);
		}
		else if (time == 0)
		{
			countDown.text = ValbeRo.LanguageManager.getValue(171020155);
		}
		else
		{
			onExit();
		}
	}

	void onExit()
	{
		ValbeRo.ControllerBase<GameController>.instance.inputMgr.resume();
		ValbeRo.EventSystem.sendEvent(Event_GAME.autoFireAvailable, true);	//允许自动开炮
		// Deactivating the object stops further Update calls.
		_gameObject.SetActive(false);
	}
}
