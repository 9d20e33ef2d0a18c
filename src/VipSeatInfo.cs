/*
 * Shows the VIP room's remaining time on the local player's seat. The text is visible only when
 * curVipRoom is valid and leftTime is nonzero. Update refreshes the text about once per wall-clock
 * second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;

using QWData;
using LanvoVex;

public class VipSeatInfo : BaseSeatInfo
{
    protected override void showUserTime(IRoomUser user = null)
    {
        _time.gameObject.SetActive(isSelf && DataModule<DataVipRoomTable>.instance.curVipRoom.isvalid() && DataModule<DataVipRoomTable>.instance.curVipRoom.leftTime!= 0);
        _time.text = getTime();
    }

    /// <summary>
    /// Starts at DateTime's default value, so the first Update call refreshes at once.
    /// </summary>
    private DateTime _lastTime;
    /// <summary>
    /// Runs every frame even while _time is hidden, and only the text is refreshed.
    /// </summary>
    private void Update()
    {
        var timeNow = DateTime.Now;
        var time = timeNow - _lastTime;
        if (time.TotalSeconds > 1)
        {
            _lastTime = timeNow;
            OnUpdate();
        }
    }

    protected void OnUpdate()
    {
        _time.text = getTime();
    }

    private string getTime()
    {
        string timeStr = string.Empty;
        var leftTime = DataModule<DataVipRoomTable>.instance.curVipRoom.GetLeftTime();
        // The layout is picked from the leftTime field, but the digits come from GetLeftTime(). If
        // both are 3725, the text is 01:02:05, and 125 gives 02:05.
        if(DataModule<DataVipRoomTable>.instance.curVipRoom.leftTime < 3600)
        {
            timeStr = string.Format("{0:D2}:{1:D2}", leftTime / 60, leftTime % 60);
        }
        else
        {
            timeStr = string.Format("{0:D2}:{1:D2}:{2:D2}", leftTime / 3600, (leftTime / 60) % 60, leftTime % 60);
        }

        timeStr = string.Format(LanguageManager.getValue(171127016), timeStr);
        return timeStr;
    }
}
