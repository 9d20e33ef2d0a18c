/*
 * Shows a VIP level number at a seat. The parameterless show targets the local player and the user
 * overload targets any room user. Both pass the level text and the user's seat to the inherited
 * seat display.
 */
using UnityEngine;
using UnityEngine.UI;

using QWData;
using ValbeRo;


//==============================================================================
/// <summary>
/// 显示信息管理器
/// </summary>
//==============================================================================
public class ShowVipEnterMgr : ShowSeatNotifyMgr
{
    #region 构造/初始化/销毁
    //--------------------------------------------------------------------------
    public ShowVipEnterMgr()
    {
    }

    protected override void onAwake()
    {
        prefab = "VipEnter";
        path = "GameScene/ShowText/VipEnter/VipEnter";
    }
    #endregion

    #region 方法
    //------------------------------------------------------------------------
    public override void show()
    {
        // Nothing is shown when the local user has no VIP level or when the VIP_BUTTON switch flag
        // reads false.
        if (DataModule<DataUser>.instance.vipLevel <= 0)
            return;

        if (!DataModule<DataSwitch>.instance.
                SwitchFlag(SwitchDefine.VIP_BUTTON, false))
            return;

        IRoomUser user = DataModule<DataGame>.instance.room.getSelf();
        show(user);
    }

    public override void show(IRoomUser user)
    {
        // Users at level 0 get no display.
        if (user.vipLevel == 0)
            return;

        string msg = string.Format("{0}", user.vipLevel);

        show(msg, user.seat);
    }
    #endregion
}
//------------------------------------------------------------------------
