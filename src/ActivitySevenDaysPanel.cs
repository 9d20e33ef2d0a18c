/*
 * Runs a seven-day login reward panel. On awake it binds seven day toggles and finds the prize
 * view, then subscribes to two activity events; on start it asks the server for login data. When
 * the refresh event arrives, it reads today's day from the shared data module and either selects
 * that toggle or, for a day outside 1..7, marks the activity ended; then it refreshes the prize
 * view and the button red dots. After a reward arrives it shows a notice, reselects today, and
 * clears the activity red dot once that day's item has both statuses at 2.
 */
using ValbeRo;
using QWData;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Runtime.CompilerServices;

public class ActivitySevenDaysPanel : ActivityPanelBase
{
    /// <summary>
    /// Found by scene object name in Init; receives both the viewed day (selectDay) and today's day
    /// (currentDay).
    /// </summary>
    private SevenDaysPrize _prizePanel;
    /// <summary>
    /// Seven toggles in day order: index i holds the button for day i+1.
    /// </summary>
    private List<Toggle> _toggleList = new List<Toggle>();
    /// <summary>
    /// Cached copy of the data module's current day, re-read before each use.
    /// </summary>
    private int currentDay;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        // Init must run first, because both event handlers index _toggleList and use _prizePanel.
        this.Init();
        base.register(Event_Activity.refreshSevenDaysLoginPanel, new onEventFunc(this.OnRecvLoginInfo));
        base.register(Event_Activity.recvSevenDaysLoginReward, new onEventFunc(this.OnReceivePrize));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        // The reply ends in the refreshSevenDaysLoginPanel event, which reaches OnRecvLoginInfo.
        ValbeRo.ReqmsgBase.getNewItem<DaldaDor.ReqSevenDaysLoginData>().req();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnRecvLoginInfo(int id, object ob)
    {
        this.currentDay = DataModule<DataActivitySevenDays>.instance._currentDay;
        // A day such as 0 or 8 would index outside the seven toggles, so only the ended flag is
        // set.
        if ((this.currentDay > 7) || (this.currentDay < 1))
        {
            DataModule<DataActivitySevenDays>.instance.isActivityEnd = true;
        }
        else
        {
            // Day 3 selects _toggleList[2]. Turning a toggle on fires OnToggleChange, but an
            // already-on toggle fires nothing, so the next two lines still set the day and
            // refresh.
            this._toggleList[this.currentDay - 1].isOn = true;
        }
        // Assigned even when the activity has ended, so an out-of-range day reaches the prize
        // view.
        this._prizePanel.selectDay = this.currentDay;
        this.RefreshPanel();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnReceivePrize(int id, object ob)
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), (Action) null);
        MessageNotify.instance.showNotify(LanguageManager.getValue(0x1fd55), string.Empty, false, true);
        this.currentDay = DataModule<DataActivitySevenDays>.instance._currentDay;
        // Day 1 maps to index 0.
        this._toggleList[this.currentDay - 1].isOn = true;
        this._prizePanel.selectDay = this.currentDay;
        this.RefreshPanel();
        QWData.SevenDaysItem item = QWData.DataActivitySevenDays._data._itemList[this.currentDay - 1];
        if (item == null)
        {
            return;
        }
        // The activity red dot is cleared only when both statuses equal 2; any other pair leaves
        // it unchanged.
        if ((item.status1 == 2) && (item.status2 == 2))
        {
            ManagerBase<RedDotManager, IRedDotManager>.instance.SendEvent(RedDotType.ActivitySevenDaysLogin, false, 0, RedDotGroup.Activity);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RefreshPanel()
    {
        // Re-read here so that calls from OnToggleChange also see the latest day.
        this.currentDay = DataModule<DataActivitySevenDays>.instance._currentDay;
        // While the flag is set, this notice appears on every refresh, including each toggle
        // change.
        if (DataModule<DataActivitySevenDays>.instance.isActivityEnd)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), (Action) null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(0x24de4), string.Empty, false, true);
        }
        // Kept apart from selectDay so the prize view can tell the day being viewed from today.
        this._prizePanel.currentDay = this.currentDay;
        this._prizePanel.Refresh();
        this.RefreshBtnRedDot();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshBtnRedDot()
    {
        // Every dot is turned off first, so at most one button shows a dot afterwards.
        using (List<Toggle>.Enumerator enumerator = this._toggleList.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                enumerator.Current.GetComponent<SevenDaysButton>().showRedDot(false);
            }
        }
        // Only today's button can light, and only when isPrizeAvailable reports a prize.
        if ((this.currentDay <= 7) && (this.currentDay >= 1))
        {
            this._toggleList[this.currentDay - 1].GetComponent<SevenDaysButton>().showRedDot(DataModule<DataActivitySevenDays>.instance.isPrizeAvailable());
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnToggleChange(bool flag)
    {
        // The false call from the toggle being switched off is ignored, so the refresh follows
        // only the toggle that turned on.
        if (flag)
        {
            this._prizePanel.selectDay = this.GetSelectDay();
            this.RefreshPanel();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetSelectDay()
    {
        // Returns the btnId of the first toggle that is on, or day 1 when none is on.
        foreach (Toggle toggle in this._toggleList)
        {
            if (toggle.isOn)
            {
                return toggle.GetComponent<SevenDaysButton>().btnId;
            }
        }
        return 1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Init()
    {
        this._toggleList.Clear();
        // Runs for 1..7, finding children "Toggle/Btn1" to "Toggle/Btn7"; each btnId is set to its
        // day number.
        int index = 1;
        while (index < 8)
        {
            this._toggleList.Add(this._transform.FindChild(string.Concat(new object[] { "Toggle/Btn", index })).GetComponent<Toggle>());
            this._toggleList[index - 1].GetComponent<SevenDaysButton>().btnId = index;
            this._toggleList[index - 1].onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnToggleChange));
            index++;
        }
        // GameObject.Find searches the scene by name and finds only active objects.
        this._prizePanel = GameObject.Find("LoginPrize").GetComponent<SevenDaysPrize>();
        this._prizePanel.Init();
    }
}
