/*
 * One row of the daily-task table. The table passes a DailyTaskInfo to init. show then copies its
 * name, description, activity, progress and event id into the widgets and decides whether the
 * action button is visible and clickable. Clicking the button hands the stored event id to a new
 * TaskEventDelegate, which routes the player to where the task is done.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

public class TaskItem : UITableItemBase
{
    private QWText _taskNameTxt;
    private QWText _taskDesTxt;
    private QWText _taskProgressTxt;
    private Slider _taskProgresSlider;
    private QWText _taskActivityTxt;
    private func _delegateFunc;
    private uint _eventId;
    private QWButton _button; 
    private ValbeRo.DailyTaskInfo _taskInfo;
    private delegate void func();
    private Color _srcColor;

    protected override void onAwake()
    {
        _taskDesTxt = UITools.findChild<QWText>(_transform, "TaskInfo/TaskNote");
        _taskNameTxt = UITools.findChild<QWText>(_transform, "TaskInfo/TaskName");
        _button = QWButton.initButton(_transform, "Button", Action, true);
        // The original button colour is saved so that a row shown again after being grayed can get
        // it back.
        _srcColor = _button.image.color;
        _taskProgressTxt = UITools.findChild<QWText>(_transform, "TaskInfo/TaskProgress/QWText");
        _taskProgresSlider = UITools.findChild<Slider>(base.transform, "TaskInfo/TaskProgress/Slider");
        _taskActivityTxt = UITools.findChild<QWText>(_transform, "TaskInfo/TaskActivity/QWText");
    }

    private void Action()
    {
        TaskEventDelegate taskDelegate = new TaskEventDelegate();
        taskDelegate.onEvent(_eventId);
    }
    
    public override void init(object data)
    {
        _taskInfo  = data as DailyTaskInfo;
    }

    public override void clear()
    {
    }

    public override void show()
    {
        _taskNameTxt.text = _taskInfo.TaskName;
        _taskDesTxt.text = _taskInfo.TaskDes;
        _taskActivityTxt.text = _taskInfo.ActivityNum;
        _eventId = _taskInfo.EventId;
        _taskProgressTxt.text = _taskInfo.Progress;
        //设置slider bar 进度
        if (!SystemObjectEx.IsNullOrDestroyed(_taskProgresSlider))
        {
            _taskProgresSlider.value = _taskInfo.SliderValue;
        }

        // Status 2 replaces the progress with a localized label and hides the button; the return
        // skips the event-id checks below.
        if (_taskInfo.Status == (uint) TASK_STATUS.UnFinish)
        {
            _taskProgressTxt.text = LanguageManager.getValue(141030);
            _button.gameObject.SetActive(false);
            return;
        }

        _taskProgressTxt.text = _taskInfo.Progress;
        _button.gameObject.SetActive(true);

        // Event id 12 is TaskType.JoinTalent: the button stays visible but is grayed and cannot be
        // clicked.
        if (_taskInfo.EventId == 12)
        {
            _button.interactable = false;
            _button.image.color = Color.gray;
        }
        else
        {
            _button.interactable = true;
            _button.image.color = _srcColor;
        }

        // Event id 9 is TaskType.OnlineTime, whose button is hidden after its colour has been set.
        if (_taskInfo.EventId == 9)
        {
            _button.gameObject.SetActive(false);
            return;
        }

        _button.gameObject.SetActive(true);
    }
  
    private enum TASK_STATUS : int
    {
        UnFinish = 2,
    }
}
