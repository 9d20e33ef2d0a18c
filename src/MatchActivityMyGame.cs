/*
 * Match list panel for the player's own games, shown in stored order without the base class's
 * start-time sort.
 */
using System.Collections.Generic;
using QWData;
using UnityEngine;

public class MatchActivityMyGame : MatchActivityBase
{
    protected override void onAwake()
    {
        roomType = MatchRoomType.MyGame;
    }

    protected override void onRecvResult(int id, object param)
    {
        List<QWData.MatchRoomData> list = QWData.DataModule<QWData.DataMatch>.instance.getMatchList(roomType);
        tableView.ShowTable(list.ToArray(), false);
    }
}
