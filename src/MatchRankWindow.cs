/*
 * Displays the match ranking and the match countdown. While a match room exists, it asks the
 * server for rank data every 3 seconds. When userRankSync fires (after RecvMatchRank has refilled
 * the shared rank data), it copies the entries into five fixed cells. Separately, Update runs
 * about once a second and sets the countdown text, prompt and colors from the current match
 * status.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DaldaDor;
using FishStructs;

/// <summary>
/// 比赛排名界面
/// </summary>
public class MatchRankWindow : QWMonoBehaviour
{
	private Text _txtPrompt;
	private Text _txtTime;
	private Gradient _gradient;
	private GameObject _goPrompt;
	private List<MatchRankCell> _rankCellList = new List<MatchRankCell>(5);

	private Color _normalTopColor = Color.white;
	private Color _normalBottomColor = Color.white;
	private Color _warnTopColor = Color.red;
	private Color _warnBottomColor = Color.red;

	private System.DateTime _lastTime;

	protected override void onAwake()
	{
		base.onAwake();
		//--------------------------------------
		// 取出所有组件
		//--------------------------------------
		for (var i = 1; i < 6; ++i)
		{
			// The children are named Rank1 to Rank5 and stored at list indexes 0 to 4, so rank
			// entry n goes to cell n.
			var name = string.Format("Ranking/Rank{0}", i);
			var cell = UITools.findChild<MatchRankCell>(_transform, name, false);
			_rankCellList.Add(cell);
		}
		
		_goPrompt = _transform.FindChild("Prompt").gameObject;
		_txtPrompt = UITools.findChild<Text>(_transform, "Prompt/Text", false);
		_txtTime = UITools.findChild<Text>(_transform, "time", false);
		_gradient = UITools.findChild<Gradient>(_transform, "time", false);
	}

	protected override void onStart()
	{
		base.onStart();
		register(Event_GAME.userRankSync, recvRankSync);
		if (QWData.DataModule<QWData.DataMatch>.instance.curMatchRoomData != null)
		{
			// Polling starts only if a room exists when the window starts. reqSyncRank rechecks
			// for null on every tick.
			InvokeRepeating("reqSyncRank", 0.0f, 3.0f);
		}
	}

	[Beebyte.Obfuscator.SkipRename]
	void reqSyncRank()
	{
		var data = QWData.DataModule<QWData.DataMatch>.instance.curMatchRoomData;
		if (data == null) return;
		
		DaldaDor.ReqMatchRank.sendReq((uint)data.roomId, (uint)data.scheduleId);
	}

	/// <summary>
	/// 服务器返回同步排行榜和自己的排名信息
	/// </summary>
	void recvRankSync(int id, object param)
	{
		var rankData = QWData.DataModule<QWData.DataMatch>.instance.matchRankData;
		foreach (var item in rankData.rankList)
		{
			// The rank list may hold at most five entries, one per cell. Cells past the list's
			// length are not cleared and keep their previous content.
			var idx = rankData.rankList.IndexOf(item);
			var cell = _rankCellList[idx];
			cell.init(item);
		}
	}

	/// <summary>
	/// 每帧倒计时显示界面
	/// </summary>
	void Update()
	{
		var now = System.DateTime.Now;
		// _lastTime starts at the default DateTime, so the first Update always passes this
		// one-second throttle.
		var duration = now - _lastTime;
		if (duration.TotalSeconds < 1f)
			return;

		_lastTime = now;

		var roomData = QWData.DataModule<QWData.DataMatch>.instance.curMatchRoomData;
		if (roomData == null)
			return;

		//--------------------------------------
		// 文字显示
		//--------------------------------------
		int _time;
		// This is an exact type comparison, so subclasses of the status types are not matched.
		if (roomData.curStatus.GetType() == typeof(ValbeRo.MatchStatusRunning))
		{
			_time = roomData.curStatus.timeCountDown;

			// Above 30 seconds the styling is normal. From 1 to 30 the prompt and warning colors
			// show. At 0 or below, neither branch changes the styling.
			if (_time > 30)
			{
				_goPrompt.SetActive(false);
				_gradient.setTopColor(_normalTopColor);
				_gradient.setBottomColor(_normalBottomColor);
			}
			else if (_time > 0)
			{
				//改变字体和倒计时框颜色
				_goPrompt.SetActive(true);
				_txtPrompt.text = ValbeRo.LanguageManager.getValue(171020075);
				_gradient.setTopColor(_warnTopColor);
				_gradient.setBottomColor(_warnBottomColor);
			}
		}
		else if (roomData.curStatus.GetType() == typeof(ValbeRo.MatchStatusReady))
		{
			_goPrompt.SetActive(true);
			_txtPrompt.text = ValbeRo.LanguageManager.getValue(171030034);
			_time = roomData.curStatus.timeCountDown;
		}
		else
		{
			return;
		}

		// Negative countdowns display as 00:00. For example, 125 formats as "02:05".
		_time = Mathf.Max(_time, 0);
		_txtTime.text = string.Format("{0:D2}:{1:D2}", _time / 60, _time % 60);
	}
}
