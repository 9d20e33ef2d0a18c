/*
 * Resolves the current room's display name and shows it once through the inherited notify display
 * when the component starts. The prefab name and path set in onAwake feed the base class before
 * onStart calls show.
 */
using QWData;
using LanvoVex;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

//==============================================================================
/// <summary>
/// 显示信息管理器
/// </summary>
//==============================================================================
public class ShowRoomNameMgr : ShowNotifyMgr
{
    #region 构造/初始化/销毁
    //--------------------------------------------------------------------------
    public ShowRoomNameMgr()
    {
    }

    protected override void onAwake()
    {
        prefab = "RoomName";
        path = "GameScene/ShowText/RoomName/RoomName";
    }

    protected override void onStart()
    {
        show(getRoomName());
    }
    #endregion

    #region 方法
    //------------------------------------------------------------------------
    private string getRoomName()
    {
        var roomInfo = DataModule<DataGame>.instance.room;
        if (roomInfo == null)
            return string.Empty;

        // VIP rooms take their name straight from the VIP room table, while every other room type
        // maps its id to a dictionary config whose name key is localized. A missing room or a
        // missing row yields an empty string.
        if (DataModule<DataGame>.instance.room.roomType == RoomType.Vip)
        {
            var roomData = DataModule<DataVipRoomTable>.instance.GetRoomInfo(roomInfo.roomId);
            if (null == roomData)
                return string.Empty;

            return roomData.roomName;
        }

        var config = ManagerBase<DictManager, IDictManager>.instance.getConfigById<tdictroom>(
            tdictroom.ItemDefine.ROOM_ID, roomInfo.roomId);

        if (null == config)
            return string.Empty;

        return LanguageManager.getValue(config.ROOM_NAME_KEY);
    }
    #endregion
}
//------------------------------------------------------------------------
