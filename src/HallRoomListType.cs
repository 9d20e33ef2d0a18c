/*
 * Picks once, in Awake, which of two child lists is visible. The VIP room list shows when the
 * VIPTABLEROOM switch is on, otherwise the common room list shows, so exactly one is active.
 */
using UnityEngine;
using ValbeRo;
using QWData;
/// <summary>
/// 房间列表
/// </summary>
public class HallRoomListType : QWMonoBehaviour
{
    private bool isVipRoomShow;

    private GameObject _commonRoomList;
    private GameObject _vipRoomList;
    void Awake()
    {
        isVipRoomShow = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIPTABLEROOM);
        _commonRoomList = _transform.FindChild("CommonRoomList").gameObject;
        _vipRoomList = _transform.FindChild("VipRoomList").gameObject;
        _commonRoomList.SetActive(!isVipRoomShow);
        _vipRoomList.SetActive(isVipRoomShow);
    }
}
