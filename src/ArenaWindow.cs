/*
 * Arena room window with two fixed slots. onAwake attaches an ArenaRoomCell to the MidRoom and
 * DeepRoom entries, and onShow reads the arena room list and sends its first two records to those
 * cells in that order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using ValbeRo;
using LanvoVex;
using QWData;
using Object = UnityEngine.Object;

public class ArenaWindow : WindowBase 
{
    private GameObject _midRoom;
    private GameObject _deepRoom;

    private ArenaRoomCell _midRoomScript;
    private ArenaRoomCell _deepRoomScript;

    private List<tdictroom> _roomList;

    /// <summary>
    /// Awake
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();
        _midRoom = _window.FindChild("ArenaRooms/RoomList/MidRoom").gameObject;
        _deepRoom = _window.FindChild("ArenaRooms/RoomList/DeepRoom").gameObject;
        _midRoomScript = _midRoom.AddComponent<ArenaRoomCell>();
        _deepRoomScript = _deepRoom.AddComponent<ArenaRoomCell>();
    }

    // show
    protected override void onShow()
    {
        base.onShow();
        _roomList = DataModule<DataArena>.instance.GetArenaRoomList;
        if (_roomList != null)
        {
            // Rooms beyond the second are ignored, and a slot with no room stays visible and keeps
            // whatever it showed last.
            if (_roomList.Count > 0)
            {
                _midRoomScript.UpdateRoomUi(_roomList[0]);
            }
            if (_roomList.Count > 1)
            {
                _deepRoomScript.UpdateRoomUi(_roomList[1]);
            }
        }
    }
}
