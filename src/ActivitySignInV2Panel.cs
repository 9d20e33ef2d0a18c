/*
 * Runs a daily sign-in wheel panel. On awake it wires the button, the eight wheel cells and the
 * four cumulative-day items, and gives the cells to the animator. On start it requests sign-in
 * data behind a wait window and fills the UI when the info event arrives. A click requests a draw;
 * the draw reply spins the wheel toward the won reward's cell and shows a message once it stops.
 */
using System;
using System.Collections.Generic;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 签到面板
/// </summary>
public class ActivitySignInV2Panel : ActivityPanelBase
{
	/// <summary>
	/// 签到按钮
	/// </summary>
	private QWButton btnSignIn;
	/// <summary>
	/// 总日期数
	/// </summary>
	private Text txtTotal;
	/// <summary>
	/// 动画
	/// </summary>
	private ActivitySignInV2Animator animator;
	/// <summary>
	/// 转盘容器
	/// </summary>
	private List<ActivitySignInV2TodayItem> todayList;
	/// <summary>
	/// 签到情况容器
	/// </summary>
	private List<ActivitySignInV2TotalItem> totalList;

	/// <summary>
	/// 初始化
	/// </summary>
	protected override void onAwake()
	{
		base.onAwake();
		btnSignIn = QWButton.initButton(_transform, "BtnSign", onBtnSignInClicked, true);
		animator = _transform.findChild<ActivitySignInV2Animator>("Roulette", false);
		txtTotal = _transform.findChild<Text>("CumSign/CumSignNum", false);

		todayList = new List<ActivitySignInV2TodayItem>();
		// Cells are stored in path order Prize0 to Prize7, and that order is the index used into
		// rewardIds and by the animator.
		for (int i = 0; i < 8; i++)
		{
			var path = string.Format("Roulette/Prize{0}", i);
			var item = _transform.findChild<ActivitySignInV2TodayItem>(path, false);
			todayList.Add(item);
		}

		totalList = new List<ActivitySignInV2TotalItem>();
		for (var i = 0; i < 4; i++)
		{
			var path = string.Format("DayList/DayItem{0}", i);
			var item = _transform.findChild<ActivitySignInV2TotalItem>(path, false);
			totalList.Add(item);
		}
		animator.init(todayList);
		// Handlers are registered here, before onStart sends the request whose reply they handle.
		register(Event_Activity.recvSignInInfo, onRecvSignInInfo);
		register(Event_Activity.recvActivityDraw, onRecvActivityDraw);
	}

	/// <summary>
	/// 开始
	/// </summary>
	protected override void onStart()
	{
		base.onStart();
		WaitWindow.instance.show();
		DataModule<DataActivitySignInV2>.instance.reqSignInInfo();
	}

	/// <summary>
	/// 收到当前活动信息
	/// </summary>
	/// <param name="id"></param>
	/// <param name="param"></param>
	private void onRecvSignInInfo(int id, object param)
	{
		WaitWindow.instance.hide();
		show();
	}

	/// <summary>
	/// 显示
	/// </summary>
	void show()
	{
		foreach (var item in todayList)
		{
			var index = todayList.IndexOf(item);
			// A cell's position in todayList picks its reward, so rewardIds must hold at least
			// eight entries.
			var id = DataModule<DataActivitySignInV2>.instance.rewardIds[index];
			item.setReward((uint)id);
		}
		//总签到
		txtTotal.text = string.Format("{0}", DataModule<DataActivitySignInV2>.instance.totalDays);
		foreach (var item in totalList)
		{
			var index = totalList.IndexOf(item);
			var data = DataModule<DataActivitySignInV2>.instance.totals[index];
			item.setReward(data);
		}
		//点击区域
		var canSignIn = DataModule<DataActivitySignInV2>.instance.status == ActivitySignInStatus.weiqiandao;
		// The button is enabled only while the status equals weiqiandao; otherwise it shows the
		// other text and is disabled.
		btnSignIn.Text.text = canSignIn ? LanguageManager.getValue(180105001) : LanguageManager.getValue(150210);
		btnSignIn.SetEnable(canSignIn);
	}

	/// <summary>
	/// 点击签到按钮
	/// </summary>
	void onBtnSignInClicked()
	{
		WaitWindow.instance.show();
		DataModule<DataActivitySignInV2>.instance.reqDraw(activityInfo.id);
	}

	/// <summary>
	/// 收到转盘结果
	/// </summary>
	/// <param name="param"></param>
	private void onRecvActivityDraw(int id, object param)
	{
		WaitWindow.instance.hide();
		var data = param as FishStructs.protoLotteryDrawResponse;
		if (data == null) return;
		// Replies for another activity are ignored, with the wait window already hidden.
		if (data.actiId != activityInfo.id) return;
		DataModule<DataActivitySignInV2>.instance.onRecvActivityDraw(data);
		// The reward's position in rewardIds becomes the wheel target, and the animator stops on
		// that position modulo 8. If the reward is not found, both the spin and the refresh are
		// skipped.
		var index = DataModule<DataActivitySignInV2>.instance.rewardIds.IndexOf(data.rewardId);
		if (index < 0) return;
		animator.startAnimator(index, () =>
		{
			MessageNotify.instance.showMessageNotify(DataModule<DataActivitySignInV2>.instance.message.ToString());
		});
		// Runs right after the spin starts, not in the finish callback, so the panel refreshes
		// while the wheel is still moving.
		show();
	}
}
