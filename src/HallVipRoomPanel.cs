/*
 * Connects the child QWButton named "back" to open the VIP room table window. The connection is
 * made in onAwake, the base class's awake hook.
 */
using Beebyte.Obfuscator;
using DG.Tweening;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 大厅vip房间列表
/// </summary>
public class HallVipRoomPanel : QWMonoBehaviour
{
    QWButton _btnEnterVipRoom;

    protected override void onAwake()
    {
        _btnEnterVipRoom = UITools.findChild<QWButton>(base.transform, "back", false);
        _btnEnterVipRoom.onClickFunc = EnterVipRoomClick;
    }

    private void EnterVipRoomClick()
    {
        WindowManager.CreateWindow<VipRoomTableWindow>(false,true,true);
    }
}
