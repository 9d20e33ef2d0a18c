/*
 * Lists the current rewards as RewardItem rows and closes when confirmed.
 */
using ValbeRo;
using UnityEngine;

public class RewardWindow : WindowBase
{
    UITable _uiTableList;
    QWButton _btnConfirm;

    protected override void onAwake()
    {
        _uiTableList = UITools.findChild<UITable>(_window, "TableList/Viewport/Content");
        _uiTableList.SetItemPrefab("UIItem/RewardItem", "RewardItem");
        QWButton.initButton(_window, "btnConfirm", BtnReward, true);
    }

    void BtnReward()
    {
        // The confirm event is sent before Release closes the window.
        EventSystem.sendEvent(Event_UI.recvConfirmReward, null);
        Release();
    }

    protected override void onStart()
    {
    }

    /// <summary>
    /// 读取数据并展示
    /// </summary>
    protected override void onShow()
    {
        // The table is filled from a copy of the manager's shared list each time the window shows.
        _uiTableList.ShowTable(RewardWindowManager.instance.getRewardList().ToArray(), false);
    }
}
