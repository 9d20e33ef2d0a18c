/*
 * Shows up to three normal-type rooms in three fixed slots. Every 15 seconds it requests the
 * normal room list. When the hall's room-list event fires, it fills the slots in order from the
 * room-list data module.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;
using DaldaDor;
using Beebyte.Obfuscator;
/// <summary>
/// 大厅房间列表
/// </summary>
public class HallRoomListPanel : QWMonoBehaviour
{
    RoomListItem _room1;
    RoomListItem _room2;
    RoomListItem _room3;

    void Awake()
    {
        _room1 = UITools.findChild<RoomListItem>(_transform, "RoomItem1", false);
        _room2 = UITools.findChild<RoomListItem>(_transform, "RoomItem2", false);
        _room3 = UITools.findChild<RoomListItem>(_transform, "RoomItem3", false);

        // Every slot starts with null data so that it shows no room before the first list arrives.
        // showItem only sets slots and never clears them, so a later, shorter list leaves the
        // extra slots showing their earlier rooms.
        _room1.setData(null);
        _room2.setData(null);
        _room3.setData(null);
    }

    void Start()
    {
        // The first call runs at once (delay 0) and then repeats every 15 seconds. InvokeRepeating
        // finds freshCount by its string name.
        base.InvokeRepeating("freshCount", 0, 15f);

        register(Event_Hall.recvRoomList, showItem);

    }

    private void showItem(int id, object param)
    {
        QWData.RoomItem[] lstRoomItem = QWData.DataModule<QWData.DataRoomList>.instance.getRoomList(QWData.ROOM_TYPE.Normal);

        // Slots fill in order and filling stops at the first index past the end of the list. For
        // example, two rooms fill slots 1 and 2 and leave slot 3 untouched.
        if (lstRoomItem.Length < 1) return;

        _room1.setData(lstRoomItem[0]);

        if (lstRoomItem.Length < 2) return;

        _room2.setData(lstRoomItem[1]);

        if (lstRoomItem.Length < 3) return;

        _room3.setData(lstRoomItem[2]);

    }

    /// <summary>
    /// The only caller is InvokeRepeating, which uses the string "freshCount", so the method name
    /// must stay the same.
    /// </summary>
    [SkipRename]
    void freshCount()
    {
        var request = ReqmsgBase.getNewItem<DaldaDor.ReqRoomList>();
        request.getList(QWData.ROOM_TYPE.Normal);
    }
}
