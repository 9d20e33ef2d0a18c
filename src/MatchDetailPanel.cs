/*
 * Stores the window's data, cast to MatchRoomData, in the shared DataMatchDetail module for the
 * detail tabs.
 */
using UnityEngine;
using ValbeRo;
using QWData;


public class MatchDetailPanel : WindowBase
{
    protected override void onAwake() { }

    protected override void onShow()
    {
        base.onShow();

        DataModule<DataMatchDetail>.instance.roomData = data as MatchRoomData;
    }
}
