/*
 * Shows one schedule of past race rankings, with its start time, end time and ranked list, and
 * lets the player step to earlier or later schedules with two arrows. Enabling the window marks
 * the next rank reply as the first one and asks the manager for schedule 0. Each reply arrives as
 * a RecvPointsRaceRank event, replaces the stored info and redraws the window. The schedule id in
 * the first reply sets how far the right arrow can go.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class PointsRaceHistoryWindow : WindowBase {
    private Text _lbStartTime;
    private Text _lbEndTime;
    private QWButton _btnLeft;
    private QWButton _btnRight;
    private UITable _tableList;
    private PointsRaceHistoryInfo _rankInfo;

    /// <summary>
    /// The highest schedule id the arrows may request; it is set from the first history reply after
    /// the window is enabled.
    /// </summary>
    private int maxSchedualId = 0;

    protected override void onAwake()
    {
        _lbStartTime = _window.FindChild("TimeSelect/TimeStart").GetComponent<Text>();
        _lbEndTime = _window.FindChild("TimeSelect/TimeEnd").GetComponent<Text>();
        _btnLeft = _window.FindChild("TimeSelect/BtnLeft").GetComponent<QWButton>();
        _btnRight = _window.FindChild("TimeSelect/BtnRight").GetComponent<QWButton>();
        _btnRight.onClickFunc = OnBtnRightClick;
        _tableList = UITools.findChild<UITable>(_window , "HistoryList/RankList/Content");
        _tableList.SetItemPrefab("UIItem/PointsRaceHistoryCell", "PointsRaceHistoryCell");
        _btnLeft.onClickFunc = OnBtnLeftClick;

        register(Event_UI.RecvPointsRaceRank, onRecvPointsRaceRank);
    }

    private void OnEnable()
    {
        // This must be set before the request, so that the manager marks the reply as first and
        // RefreshUi records the upper bound.
        ValbeRo.MonoManagerBase<ValbeRo.PointsRaceManager, ValbeRo.IPointsRaceManager>.instance.FirstReqHistory = true;
        ValbeRo.MonoManagerBase<ValbeRo.PointsRaceManager, ValbeRo.IPointsRaceManager>.instance.ReqPointsRaceRank(0, PointsRaceRankType.RankInActivity);
    }

    private void OnBtnLeftClick()
    {
        ReqNewRankInfo(-1);
    }

    private void OnBtnRightClick()
    {
        ReqNewRankInfo(1);
    }

    /// <summary>
    /// Steps from the schedule on screen and clamps the result, first to at least 1 and then to at
    /// most maxSchedualId; for example, at schedule 1 the left arrow gives 0, which is clamped to
    /// 1, and the request is still sent.
    /// </summary>
    private void ReqNewRankInfo(int index)
    {
        int scheduleId = _rankInfo.scheduleId + index;
        if (scheduleId <1)
        {
            scheduleId = 1;
        }

        if (scheduleId >maxSchedualId)
        {
            scheduleId = maxSchedualId;
        }
        ValbeRo.MonoManagerBase<ValbeRo.PointsRaceManager, ValbeRo.IPointsRaceManager>.instance.ReqPointsRaceRank( scheduleId , PointsRaceRankType.RankInActivity);

    }

    private void RefreshUi()
    {
        // Only the first reply after enabling sets the bound, so later arrow replies leave it
        // unchanged.
        if (_rankInfo.isFirstTimeRecvHistory)
        {
            maxSchedualId = _rankInfo.scheduleId;
        }
        DateTime beginTimeData = GlobalTool.UnixTimestampToDateTime(_rankInfo.beginTime);
        // Both Unix timestamps are shown as yyyy-MM-dd HH:mm:ss text.
        _lbStartTime.text = beginTimeData.ToString("yyyy-MM-dd HH:mm:ss");
        DateTime endTimeData = GlobalTool.UnixTimestampToDateTime(_rankInfo.endTime);
        _lbEndTime.text = endTimeData.ToString("yyyy-MM-dd HH:mm:ss");
        // The table builds one row for each entry of the converted rank list.
        _tableList.ShowTable(_rankInfo.rankList.ToArray());
    }

    private void onRecvPointsRaceRank(int id, object parm)
    {
        this._rankInfo = (PointsRaceHistoryInfo)parm;
        RefreshUi();
    }

}
