/*
 * Drives a seven-day prize panel in which toggles Btn0 to Btn6 pick a day. The selected day's
 * entry in DataPrizeDraw.prizes fills the prize image, the price, the button text and the
 * countdown. Start requests prize data, and the recvSevenDaysRechargeInfo event runs onShow, which
 * resets the red dots, selects the home page and flags the available day. Buying sends a draw
 * request behind a wait window, and the draw response updates the data and redraws the panel.
 * While the shown prize is available, onUpdate refreshes the countdown at most once a second.
 */
using DG.Tweening;
using FishStructs;
using QWData;
using ValbeRo;
using DaldaDor;
using System.Collections.Generic;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class PrizeDrawPanel : ActivityPanelBase
{
	private QWButton btnBuy;
	private QWThemeImage imgPrize;
	private ToggleGroup toggleGroup;
	private List<Toggle> toggleList;
	private Text txtMoney;
	private Text txtTime;
	private bool isUpdateOn;
	private System.DateTime lastUpdateTime;

	protected override void onAwake()
	{
		toggleList = new List<Toggle>();
		base.onAwake();
		btnBuy = QWButton.initButton(_transform, "Btnbuying", onbtnBuyClicked);
		imgPrize = UITools.findChild<QWThemeImage>(_transform, "ImagePrize");
		txtMoney = UITools.findChild<Text>(_transform, "Money");
		txtTime = UITools.findChild<Text>(_transform, "Time");
		toggleGroup = UITools.findChild<ToggleGroup>(_transform, "Toggles");
		// Expects exactly seven toggles named Btn0 to Btn6 under Toggles. Each one gets a red-dot
		// receiver whose type is ActivtyPrizeDraw offset by the toggle's index.
		for (var i = 0; i < 7; i++)
		{
			var name = string.Format("Toggles/Btn{0}", i);
			var obj = UITools.findChild<Toggle>(_transform, name);
			obj.onValueChanged.AddListener(onToggleValueChanged);
			toggleList.Add(obj);
			RedDotManager.instance.CreateRecver((RedDotType)(RedDotType.ActivtyPrizeDraw + i), obj.transform, RedDotGroup.Activity);
		}

		register(Event_Activity.recvSevenDaysRechargeInfo, onRecvSevenDaysRechargeInfo);
		register(Event_Activity.recvActivityDraw, onRecvActivityDraw);
	}

	protected override void onStart()
	{
		base.onStart();
		DataPrizeDraw.instance.reqPrize();
	}

	private void onShow()
	{
		int index;
		for (index = 0; index < 7; index++)
			RedDotManager.instance.SendEvent((RedDotType)(RedDotType.ActivtyPrizeDraw + index), false, 0, RedDotGroup.Activity);

		int homePageIndex = DataPrizeDraw.instance.getHomePage();
		// The home page is 1-based, so 1 selects Btn0. A value of 0, or one above 7, would index
		// outside toggleList.
		toggleList[homePageIndex - 1].isOn = true;
		int available = DataPrizeDraw.instance.getAvailable();
		// available is also 1-based: 0 flags no day, and 3 lights the dot on Btn2.
		if (available >= 1)
			RedDotManager.instance.SendEvent((RedDotType)(RedDotType.ActivtyPrizeDraw + (available - 1)), true, 0, RedDotGroup.Activity);

		// Called explicitly because a toggle that is already on raises no onValueChanged when it
		// is set on again.
		onDayChanged();
	}

	private void onDayChanged()
	{
		var index = getIndexOfActiveToggle();
		// Leaves the view unchanged when prizes has no entry for the selected index, for example
		// before any data arrives.
		if (DataPrizeDraw.instance.prizes.Count <= index) return;

		var data = DataPrizeDraw.instance.prizes[index];
		imgPrize.SetThemeName(data.url);
		// Only an available prize shows the countdown, enables the buy button and turns on the
		// refresh in onUpdate.
		isUpdateOn = data.status == ActivitySevenDaysRechargeInfo.PrizeStatus.available;
		txtTime.gameObject.SetActive(isUpdateOn);
		txtTime.text = DataPrizeDraw.instance.strLeftTime;
		btnBuy.SetEnable(isUpdateOn);
		btnBuy.Text.text = data.btnText;
		txtMoney.text = data.costText;
	}

	private void onToggleValueChanged(bool isOn)
	{
		// The group also reports false for the toggle being switched off; only the newly selected
		// toggle triggers a redraw.
		if (!isOn) return;

		onDayChanged();
	}

	private void onRecvSevenDaysRechargeInfo(int id, object param)
	{
		onShow();
	}

	private int getIndexOfActiveToggle()
	{
		foreach (var toggle in toggleGroup.ActiveToggles())
		{
			// Drops the three-letter prefix, so Btn4 gives 4. With no active toggle, the method
			// falls back to 0.
			var name = toggle.name.Substring(3);
			return int.Parse(name);
		}
		return 0;
	}

	protected override void onUpdate()
	{
		base.onUpdate();
		if (!isUpdateOn) return;

		var now = System.DateTime.Now;
		var ts = now - lastUpdateTime;
		// Throttles the countdown text to one refresh per elapsed second.
		if(ts.TotalSeconds < 1)
		{
			return;
		}
		lastUpdateTime = now;
		
		txtTime.text = DataPrizeDraw.instance.strLeftTime;
	}

	private void onbtnBuyClicked()
	{
		var index = getIndexOfActiveToggle();
		if (DataPrizeDraw.instance.prizes.Count <= index) return;

		// The wait window stays up until onRecvActivityDraw hides it.
		WaitWindow.instance.show(0, false, null);
		var data = DataPrizeDraw.instance.prizes[index];
		DataPrizeDraw.instance.reqDraw(activityInfo.id, data);
	}

	private void onRecvActivityDraw(int id, object param)
	{
		// Hidden before the checks, so any draw event clears the wait window, even a null one or
		// one for another activity.
		WaitWindow.instance.hide();
		var msg = param as protoLotteryDrawResponse;
		if (msg == null) return;
		if (msg.actiId != activityInfo.id) return;

		DataPrizeDraw.instance.onRecvActivityDraw(msg);
		DataPrizeDraw.instance.reqPrize();
		// Redraws from the data just updated by the draw result while fresh prize data is
		// requested.
		onShow();
	}
}
