/*
 * Base for match list panels. Awake binds the table and lets subclasses set roomType. OnEnable
 * subscribes to list arrivals and requests that type. Each arrival redraws the table sorted by
 * start time.
 */
using System;
using System.Collections.Generic;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class MatchActivityBase : QWMonoBehaviour
{
    protected MatchRoomType roomType;

    protected UITable tableView;

    void Awake()
    {
        tableView = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        tableView.SetItemPrefab("UIItem/MatchCell", "MatchCell");
        // onAwake runs after tableView is set and, since Unity calls Awake before OnEnable, before
        // the query that reads roomType.
        onAwake();
    }

    protected override void onAwake()
    {

    }

    void OnEnable()
    {
        register(Event_Hall.recvMatchList, onRecvResult);
        ValbeRo.MonoManagerBase<ValbeRo.MatchManager, ValbeRo.IMatchManager>.instance.queryMatchList(roomType);
        onShow();
    }

    protected virtual void onShow()
    {

    }

    void OnDisable()
    {
        EventSystem.unregEvent(Event_Hall.recvMatchList, onRecvResult);
        onHide();
    }

    protected virtual void onHide()
    {

    }

    protected virtual void onRecvResult(int id, object param)
    {
        List<QWData.MatchRoomData> list = QWData.DataModule<QWData.DataMatch>.instance.getMatchList(roomType);
        list.Sort((x, y) => { return x.beginTime.CompareTo(y.beginTime); });
        tableView.ShowTable(list.ToArray(), false);
    }
}
