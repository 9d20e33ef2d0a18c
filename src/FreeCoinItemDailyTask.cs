/*
 * Entry for daily tasks, shown when the DAILY_TASK switch is 1. It clicks through to
 * DailyTaskWindow.
 */
using ValbeRo;
using QWData;
using DaldaDor;
using UnityEngine;

public class FreeCoinItemDailyTask : FreeCoinItemBase
{
    protected override void OnClick()
    {
        WindowManager.CreateWindow<DailyTaskWindow>();
    }

    protected override bool ShowModule()
    {
        return DataModule<DataSwitch>.instance.getValue(SwitchDefine.DAILY_TASK) == 1;
    }

    protected override void Init()
    {
        base.Init();

        // The listener is registered before the request is sent, so the task-list reply triggers
        // ShowData and refreshes the count.
        register(Event_UI.recDailyTaskList, RefreshUi);

        ReqDailyTask req = ReqmsgBase.getNewItem<ReqDailyTask>();

        req.req();
    }

    private void RefreshUi(int id, object param)
    {
        ShowData();
    }

    public override void ShowData()
    {
        base.ShowData();

        int canReceiveItemNum = MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetFreeCoinDailyTaskCanReceiveCoin();
      
        // A count above zero shows the number of coins waiting, with a pulse. Zero or less shows
        // the other text, without a pulse.
        if (canReceiveItemNum > 0) //如果有任务未领取，那么显示数量
        {
            SetText(string.Format(LanguageManager.getValue(150308), canReceiveItemNum));
            ShowScale(true);
        }
        else//如果没有任务未领取，显示数量
        {
            SetText(string.Format(LanguageManager.getValue(150310), canReceiveItemNum));
            ShowScale(false);
        }
    }
}
