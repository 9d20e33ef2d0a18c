/*
 * Drives a points-race activity panel. Each time it is shown it asks PointsRaceManager for race
 * info, and the reply (time left until the start) decides whether the join button or a countdown
 * label is visible. Start fills in the rule text and the activity's time range from activityInfo,
 * fetching the rule first if it is empty. Reward rows arrive as a PointsRaceReward list through
 * the RecvPointsRaceRewardList event and are built from pooled cells. Disabling stops the
 * countdown and destroys the reward cells.
 */
using System;
using System.Collections.Generic;
using Beebyte.Obfuscator;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class ActivityPointsRacePanel : ActivityPanelBase
{
	private Text _activityTimeTxt;

	private Text _beginTimeTxt;

	private Text _ruleTxt;

	private QWButton _btnParticipate;

	private Transform _cellContainer;

	private DateTime beginTime;

	private void Awake()
	{
		_beginTimeTxt = base.transform.FindChild("BeginTime").GetComponent<Text>();
		_activityTimeTxt = base.transform.FindChild("ActivityTime").GetComponent<Text>();
		_ruleTxt = base.transform.FindChild("Viewport/Container/RuleTxt").GetComponent<Text>();
		_cellContainer = base.transform.FindChild("Viewport/Container/CellContainer");
		register(Event_UI.RecvPointsRaceRewardList, onRecvPointsRaceRewardList);
		register(Event_UI.RecvPointsRaceInfo, OnRecvPointsRaceInfo);
		_btnParticipate = QWButton.initButton(base.transform, "btnParticipate ", JoinRace);
		QWButton.initButton(base.transform, "btnHistory", OpenHistoryPanel);
	}

	private void Start()
	{
		if (activityInfo != null)
		{
			if (StringTools.IsNullOrEmpty(activityInfo.strRule))
			{
				// The rule is requested only when it is missing; OnRecvActivityRule copies it in
				// when it arrives, and OnDisable removes this subscription.
				EventSystem.register(Event_UI.recvActivityRule, OnRecvActivityRule);
				activityInfo.ReqRule();
			}
			else
			{
				_ruleTxt.text = activityInfo.strRule;
			}
			// The begin and end Unix timestamps fill the first two placeholders of the localized
			// format, each written as yyyy-MM-dd HH:mm:ss.
			DateTime t2 = GlobalTool.UnixTimestampToDateTime(activityInfo.beginTime);
			DateTime t = GlobalTool.UnixTimestampToDateTime(activityInfo.endTime);
			_activityTimeTxt.text = string.Format(LanguageManager.getValue(233001), t2.ToString("yyyy-MM-dd HH:mm:ss"), t.ToString("yyyy-MM-dd HH:mm:ss"));
		}
	}

	private void OnEnable()
	{
		PointsRaceManager.instance.ReqPointsRaceInfo();
	}

	private void OnDisable()
	{
		// Stops the repeating countdown by its method name and clears the reward cells, so the
		// next reward list starts with an empty container.
		CancelInvoke("CaculateTime");
		EventSystem.unregEvent(Event_UI.recvActivityRule, OnRecvActivityRule);
		ClearRewardList();
	}

	private void OnRecvActivityRule(int id, object go)
	{
		_ruleTxt.text = activityInfo.strRule;
	}

	private void OnRecvPointsRaceInfo(int id, object go)
	{
		// go must be a boxed TimeSpan. A value of 90 seconds sets beginTime 90 s ahead, hides the
		// join button and runs CaculateTime at once and then every 0.3 s; zero or a negative value
		// shows the button straight away.
		TimeSpan timeSpan = (TimeSpan)go;
		beginTime = DateTime.Now + timeSpan;
		if (timeSpan.TotalSeconds > 0.0)
		{
			_btnParticipate.gameObject.SetActive(false);
			_beginTimeTxt.gameObject.SetActive(true);
			InvokeRepeating("CaculateTime", 0f, 0.3f);
		}
		else
		{
			_btnParticipate.gameObject.SetActive(true);
			_beginTimeTxt.gameObject.SetActive(false);
			CancelInvoke("CaculateTime");
		}
	}

	/// <summary>
	/// The name must stay as written, because InvokeRepeating and CancelInvoke refer to this method
	/// by the string CaculateTime.
	/// </summary>
	[SkipRename]
	private void CaculateTime()
	{
		// The remaining time is recomputed from the stored beginTime on each tick, so the
		// countdown does not drift. When it reaches zero the countdown stops and the join button
		// returns.
		TimeSpan timeSpan = beginTime - DateTime.Now;
		if (timeSpan.TotalSeconds <= 0.0)
		{
			CancelInvoke("CaculateTime");
			_btnParticipate.gameObject.SetActive(true);
			_beginTimeTxt.gameObject.SetActive(false);
			return;
		}
		// A remaining time of 1 day 2 h 3 min 4 s passes 1, 2, 3, 4; Hours, Minutes and Seconds
		// are parts of the span, not totals.
		_beginTimeTxt.text = string.Format(LanguageManager.getValue(171101001), timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
	}

	private void JoinRace()
	{
		JoinGameManager.instance.joinGame(PointsRaceManager.instance.GetEnterRoomId());
	}

	private void OpenHistoryPanel()
	{
		WindowManager.AddSubWindow<PointsRaceHistoryWindow>();
	}

	private void onRecvPointsRaceRewardList(int id, object go)
	{
		// go must be a List<PointsRaceReward>. DataPointsRace sends it already sorted by rank, so
		// the cells are added in rank order.
		List<PointsRaceReward> list = (List<PointsRaceReward>)go;
		int count = list.Count;
		for (int num = 0; num < count; num++)
		{
			GameObject gameObject = PoolManager.instance.getGameObject("UIItem/PointsRacePrizeCell", 20u);
			if (gameObject == null)
			{
				// If the pool returns nothing, building stops and the remaining rewards are not
				// shown.
				return;
			}
			gameObject.transform.SetParent(_cellContainer);
			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.position = Vector3.zero;
			gameObject.SetActive(true);
			PointsRacePrizeCell pointsRacePrizeCell = gameObject.AddComponent<PointsRacePrizeCell>();
			if (pointsRacePrizeCell != null)
			{
				pointsRacePrizeCell.UpdateCell(list[num]);
			}
		}
	}

	private void ClearRewardList()
	{
		foreach (Transform item in _cellContainer)
		{
			// Only children named PointsRacePrizeCell are destroyed; any other children of the
			// container stay.
			if (!(item.name == "PointsRacePrizeCell"))
			{
				continue;
			}
			UnityEngine.Object.Destroy(item.gameObject);
		}
	}
}
