/*
 * Two-slot arena room window that uses ArenaRoomCell_Yuenan cells. onAwake attaches the cells to
 * the MidRoom and DeepRoom entries, and onShow fills them from the first two records of the arena
 * room list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using ValbeRo;
using LanvoVex;
using QWData;
using Object = UnityEngine.Object;

/// <summary>
/// PPFish_Yuenan
/// 功能描述：竞技场信息窗口
/// 修改：
/// 替换成新的脚本
/// </summary>
public class ArenaWindow_Yuenan : WindowBase 
{
    private GameObject _midRoom;
    private GameObject _deepRoom;

    private ArenaRoomCell_Yuenan _midRoomScript;
    private ArenaRoomCell_Yuenan _deepRoomScript;

    private List<tdictroom> _roomList;

    /// <summary>
    /// Awake
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();
        _midRoom = _window.FindChild("ArenaRooms/RoomList/MidRoom").gameObject;
        _deepRoom = _window.FindChild("ArenaRooms/RoomList/DeepRoom").gameObject;
        _midRoomScript = _midRoom.AddComponent<ArenaRoomCell_Yuenan>();
        _deepRoomScript = _deepRoom.AddComponent<ArenaRoomCell_Yuenan>();
    }

    // show
    protected override void onShow()
    {
        base.onShow();

        _roomList = DataModule<DataArena>.instance.GetArenaRoomList;

        if (_roomList != null)
        {
            // A slot is hidden when the list has no room for it; for example, a list of one shows
            // MidRoom and hides DeepRoom. A null list leaves both slots as they were.
            _midRoom.SetActive((_roomList.Count > 0));
            if (_roomList.Count > 0)
            {
                _midRoomScript.UpdateRoomUi(_roomList[0]);
            }

            _deepRoom.SetActive((_roomList.Count > 1));
            if (_roomList.Count > 1)
            {
                _deepRoomScript.UpdateRoomUi(_roomList[1]);
            }
        }
    }
}
