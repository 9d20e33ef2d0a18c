/*
 * Shows the daily-task window: a table of tasks, the current activity total, a progress slider and
 * chest markers. onShow registers updateUi for the task-list event before it sends the task and
 * task-info requests, so the handler is in place when the reply arrives. updateUi then reads all
 * values from the daily-task manager and hides the wait window.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;

public class DailyTaskWindow : WindowBase
{
    private UITable _tableList;
    private QWText _currActivityTxt;
    private Slider _taskProgressSlider;
    private float progressImgWidth;

    protected override void onAwake()
    {
        base.onAwake();
        _tableList = UITools.findChild<UITable>(_window, "TableList/Viewport/Content");
        _tableList.SetItemPrefab("UIItem/TaskItem", "TaskItem");
        _currActivityTxt = UITools.findChild<QWText>(_window, "CurrActivity/QWText");
        _taskProgressSlider = UITools.findChild<Slider>(_window, "TaskSlider/Slider");
        _taskProgressSlider.value = 0;
    }

    protected override void onShow()
    {
        register(Event_UI.recDailyTaskList, updateUi);
        ReqmsgBase.getNewItem<DaldaDor.ReqDailyTask>().req();
        ReqmsgBase.getNewItem<DaldaDor.ReqQueryTaskInfo>().req();
    }

    private void updateUi(int id, object param)
    {
        _tableList.ShowTable(MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetTaskList().ToArray(), false);
        setCurrActivity();
        setChestBox();
        setSlider();
        WaitWindow.instance.hide();
    }

    private void setSlider()
    {
        _taskProgressSlider.value = MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetSliderValue();
    }

    private void setChestBox()
    {
        var list = MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetTaskChestInfo();
        float maxAcitivity = MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetMaxAcitivity();
        // Chest children are looked up by index as Chest0, Chest1 and so on; a missing one is
        // logged and skipped.
        for (int i = 0; i < list.Count; i++)
        {
            var chestItem = UITools.findChild<ChestItem>(_window, string.Format("TaskSlider/ChestList/Chest{0}", i));
            if (chestItem ==  null)
            {
                Debug.Log("ChestItem script null");
                continue;
            }
            // The offset is the chest's share of the maximum activity, scaled by the bar width:
            // activity 60 of a maximum 120 on a 400-wide bar gives 200.
            chestItem.init(list[i], (float)list[i].activityNum / maxAcitivity * progressImgWidth);
        }
    }

    private void setCurrActivity()
    {
        // Negative activity is shown as 0; the getter is called twice.
        _currActivityTxt.text = (MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetCurActivity() >= 0 
            ? MonoManagerBase<DailyTaskManager, IDailyTaskManager>.instance.GetCurActivity() 
            : 0).ToString();
    }
}
