/*
 * Shows an operational task activity: its title, its time window as text, and a table of task
 * items built from the activity's operation list. Awake finds the child widgets and subscribes to
 * the activity-award event, and Start draws the panel once. Each award event redraws it so claimed
 * tasks show their new state. The explain button opens a sub-window for the same activity.
 */
using QWData;
using ValbeRo;
using System.Text;
using UnityEngine.UI;

public class ActivityOperTaskPanel : ActivityPanelBase
{
    Image _titleImage;
    QWText _activityNameTxt;
    QWText _timeDateTxt;
    UITable _tableList;
    QWButton _btnExplain;

    private void Awake()
    {
        _titleImage = UITools.findChild<Image>(_transform, "TitelImage", false);
        _activityNameTxt = UITools.findChild<QWText>(_transform, "Name", false);
        _timeDateTxt = UITools.findChild<QWText>(_transform, "TimeDate", false);
        _tableList = UITools.findChild<UITable>(_transform, "TableList/Viewport/Content", false);
        QWButton.initButton(_transform, "Explain", setActivityRule);

        _tableList.SetItemPrefab("UIItem/FishTaskItem", "FishTaskItem");

        register(Event_UI.recvActivityAward, OnUpdate);
    }

    private void Start()
    {
        show();
    }

    private void show()
    {

        // Without an activity there is nothing to draw, so the panel keeps its built state.
        if (activityInfo.IsNullOrDestroyed()) return;

        activityInfo.ReqRule();
        SetActivityInfo(activityInfo.title, string.Empty, GetActivityTime(activityInfo.beginTime, activityInfo.endTime));
        _tableList.ShowTable(activityInfo.GetOprateList());
    }

    /// <summary>
    /// The activity id carried by the event is ignored, so an award for any activity redraws this
    /// panel.
    /// </summary>
    void OnUpdate(int id, object param)
    {
        show();
    }

    void setActivityRule()
    {
        WindowManager.AddSubWindow<ExplainPanel>(param: activityInfo);
    }

    /// <summary>
    /// The text starts with a localized prefix, followed by both Unix timestamps formatted as
    /// yyyy-MM-dd HH:mm:ss and joined by a tilde, so it reads prefix, start, ~, end.
    /// </summary>
    string GetActivityTime(uint startTime, uint endTime)
    {
        StringBuilder strb = new StringBuilder(LanguageManager.getValue(150040));
        strb.Append(GlobalTool.UnixTimestampToDateTime(startTime).ToString("yyyy-MM-dd HH:mm:ss"));
        strb.Append("~");
        strb.Append(GlobalTool.UnixTimestampToDateTime(endTime).ToString("yyyy-MM-dd HH:mm:ss"));
        string time = strb.ToString();
        return time;
    }

    void SetActivityInfo(string TitleName, string SpriteName, string TimeDate)
    {
        ImageEx.setPic(_titleImage, string.Empty, SpriteName);
        _activityNameTxt.text = TitleName;
        _timeDateTxt.text = TimeDate;
    }
}
