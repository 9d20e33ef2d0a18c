/*
 * Fills the match explanation tab from the shared room data. onAwake looks up the labels under the
 * scroll container, plus a title label on the root. onShow runs from Start after _roomData is
 * loaded and writes the name, cost icon and amount, start time and player range. The rule text
 * arrives later through a MatchDetailManager callback.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MatchDetailWindowExplain : MatchDetailWindow
{
    private Transform container = null;
    private Text roomName = null;
    private Image costImage = null;
    private Text cost = null;
    private Text time = null;
    private Text people = null;
    private Text rule = null;

    private Text txtRoomName = null;

    protected override void onAwake()
    {
        base.onAwake();
        container = _transform.FindChild("TableList/Viewport/Container");
        roomName = UITools.findChild<Text>(container, "Titleback/text");
        costImage = UITools.findChild<Image>(container, "Cost/Gold");
        cost = UITools.findChild<Text>(container, "Cost/text");
        time = UITools.findChild<Text>(container, "Time/text");
        people = UITools.findChild<Text>(container, "People/text");
        rule = UITools.findChild<Text>(container, "Rule/text");
        txtRoomName = UITools.findChild<Text>(_transform, "text");
    }

    protected override void onShow()
    {
        base.onShow();

        MatchRoomData data = _roomData;
        roomName.text = data.roomName;
        ImageEx.setPic(costImage, "Atlas/Common/Common2", data.costImage);
        cost.text = data.cost;
        // Year-month-day with 24-hour time.
        time.text = data.beginTime.ToString("yyyy-MM-dd HH:mm:ss");
        // Minimum over maximum, so 4 and 16 give "4/16".
        people.text = string.Format("{0}/{1}", data.minNumber, data.maxNumber);
        // Copies the name label, so it must come after that label is set.
        txtRoomName.text = roomName.text;
        MatchDetailManager.instance.getRule(onGetRule);
    }

    private void onGetRule(string value)
    {
        rule.text = NGui2UGui.ConvertColor(value);
    }
}
