/*
 * Lists VIP rooms in a table and offers a quit prompt for the player's current room. On start it
 * requests the room list and subscribes to the VIP info notification. Each notification refreshes
 * the table, then checks the current room one frame later. The help button opens VipRoomMallHelp
 * as a sub-window.
 */
using System.Collections;
using QWData;
using ValbeRo;
using UnityEngine;

public class VipRoomTableWindow : WindowBase
{
    UITable _tableList;
    QWButton _btnHelp;

    protected override void onAwake()
    {
        _tableList = _window.findChild<UITable>("Room/Viewport/Content");
        _tableList.SetItemPrefab("UIItem/RoomItem", "RoomItem");

        _btnHelp = _window.findChild<QWButton>("btnHelp");
        _btnHelp.onClickFunc = OnBtnHelpClick;
    }

    protected override void onStart()
    {
        base.onStart();
        MonoManagerBase<VipRoomTableManager, IVipRoomTableManager>.instance.ReqVipRoomList();
        register(Event_UI.RecvVipRoomVipInfoNotify, onRecvVipRoomTableInfo);
    }

    private void OnBtnHelpClick()
    {
        WindowManager.AddSubWindow<VipRoomMallHelp>();
    }

    private void onRecvVipRoomTableInfo(int nEvent, object param)
    {
        RefreshUi();
    }

    void RefreshUi()
    {
        _tableList.ShowTable(DataModule<DataVipRoomTable>.instance.GetRoomList(), false);
        StartCoroutine(ShowPreJoinInfo());
    }

    IEnumerator ShowPreJoinInfo()
    {
        // Defers the check to the end of the frame in which ShowTable ran.
        yield return new WaitForEndOfFrame();

        if (DataModule<DataVipRoomTable>.instance.curVipRoom.isvalid()
            && !DataModule<DataVipRoomTable>.instance.curVipRoom.isUserQuitGameRoom)
        {
            var RoomInfo = DataModule<DataVipRoomTable>.instance.GetRoomInfo(DataModule<DataVipRoomTable>.instance.curVipRoom.roomId);
            // With range 2, a left time of 1 or 2 shows QuitVipRoomPanel, while 3 does not.
            uint range = 2;
            if (!SystemObjectEx.IsNullOrDestroyed(RoomInfo)
                && DataModule<DataVipRoomTable>.instance.curVipRoom.GetLeftTime() <= range)
                WindowManager.AddSubWindow<QuitVipRoomPanel>(false);
        }

        // Runs whether or not the panel was shown, so each refresh clears curVipRoom.
        DataModule<DataVipRoomTable>.instance.curVipRoom.Clear();
    }
}
