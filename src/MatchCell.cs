/*
 * Drives one row of the match list. It binds a MatchRoomData, fills in the labels, icon, colours
 * and sign-up button, and keeps a countdown ticking once per second. Rows are reused: init binds
 * data, show paints it, and clear unbinds it. A status event carrying the same schedule, room and
 * room type replaces the bound data and repaints the row.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using FishStructs;
using DaldaDor;
using QWData;

//起始赛列表条目
public class MatchCell : UITableItemBase
{
    /// <summary>
    /// Null between clear and init. Update and onRecvStatus both stop early when it is null.
    /// </summary>
    private MatchRoomData data;
    private Image rewardImage;
    private QWText title;
    private Text date;
    private Text time;
    private Gradient timeGradient;
    private Shadow timeShadow;
    private Text people;
    private Text cost;
    private Image costImage;
    private QWButton btnConfirm;
    private Image btnConfirmBg;
    private Text btnText;

    /// <summary>
    /// Inspector-set colours for the time gradient and shadow. The T_ set is used when the match is
    /// today, the Y_ set otherwise.
    /// </summary>
    public Color T_Time_Top, T_Time_bottom, T_Time_shadow;
    public Color Y_Time_Top, Y_Time_bottom, Y_Time_shadow;

    private QWButton btnDetail;     //"详细按钮"

    //初始化
    protected override void onAwake()
    {
        btnText = UITools.findChild<Text>(_transform, "BtnSignUp/text");
        btnDetail = UITools.findChild<QWButton>(_transform, "Btn");
        // The detail button is wired once here. The sign-up button's handler is reassigned on
        // every repaint from the bound data.
        btnDetail.onClickFunc = onBtnDetailClick;

        rewardImage = UITools.findChild<Image>(_transform, "Icon");
        date = UITools.findChild<Text>(_transform, "Time");
        time = UITools.findChild<Text>(_transform, "Time/time/Score");
        people = UITools.findChild<Text>(_transform, "People/Score");
        timeShadow = UITools.findChild<Shadow>(_transform, "Time/time/Score");
        btnConfirmBg = UITools.findChild<Image>(_transform, "BtnSignUp/button");
        btnConfirm = UITools.findChild<QWButton>(_transform, "BtnSignUp");
        title = UITools.findChild<QWText>(_transform, "matcNamebg/text");
        cost = UITools.findChild<Text>(_transform, "Goldbg/Score");
        costImage = UITools.findChild<Image>(_transform, "Goldbg/Gold");

        timeGradient = UITools.findChild<Gradient>(_transform, "Time/time/Score");

        //注册消息
        register(Event_Commen.recvMatchStatus, new onEventFunc(onRecvStatus));
    }

    public override void init(object data)
    {
        this.data = data as MatchRoomData;
    }
    public override void show()
    {
        updateCell();
    }
    public override void clear()
    {
        data = null;
    }

    //比赛状态发生变化
    private void onRecvStatus(int id, object param)
    {
        var status = param as MatchRoomData;
        if (status == null || data == null)
            return;
        // All three keys must match, because schedule or room id alone may not identify a row.
        if (status.scheduleId != data.scheduleId || status.roomId != data.roomId || status.roomType != data.roomType)
            return;
        // Stores the incoming object itself, so later repaints read the event's data.
        this.data = status;
        updateCell();
    }

    //根据数据更新条目
    private void updateCell()
    {
        title.text = data.roomName;
        date.text = data.date;
        setTimeColor(data.isToday);
        people.text = data.people;
        btnText.text = data.btnText;
        cost.text = data.cost;
        ImageEx.setPic(costImage, "Atlas/Common/Common2", data.costImage);

        // Shows either a live mm:ss countdown or a fixed time string; Update keeps refreshing only
        // the countdown case.
        if (data.showCountDown)
            setTimeText(data.curStatus.timeCountDown);
        else
            setTimeText(data.time);

        // Resets the icon to a placeholder sprite before the CDN download, so a reused row does
        // not keep the previous match's picture while loading.
        ImageEx.setPic(rewardImage, "Atlas/Common/Common2", "Windows_Blue03");
        rewardImage.type = Image.Type.Sliced;
        ManagerBase<CdnFileManager, ICdnFileManager>.instance.DownImage(rewardImage, data.icon, true, true);

        btnConfirm.interactable = data.canBtnClick;
        // Grey is (170, 163, 255) on a 0–255 scale, applied when the button cannot be clicked.
        Color grey = new Color(170 / 255f, 163 / 255f, 1, 1);
        btnConfirmBg.color = data.canBtnClick ? Color.white : grey;
        btnConfirm.onClickFunc = data.onClickFunc;
    }

    //设置时间颜色
    private void setTimeColor(bool isToday)
    {
        Color topColor, bottomColor, textColor;
        if (isToday)
        {
            bottomColor = T_Time_bottom;
            textColor = T_Time_shadow;
            topColor = T_Time_Top;
        }
        else
        {
            bottomColor = Y_Time_bottom;
            textColor = Y_Time_shadow;
            topColor = Y_Time_Top;
        }
        timeGradient.setBottomColor(bottomColor);
        timeShadow.effectColor = textColor;
        timeGradient.setTopColor(topColor);
    }

    //时间控制
    private DateTime lastTime;
    private void Update()
    {
        // Throttles refreshes to one per second. lastTime starts at DateTime.MinValue, so the
        // first frame always passes.
        var now = DateTime.Now;
        var deltaTime = now - lastTime;
        if (deltaTime.TotalSeconds < 1)
            return;
        lastTime = now;
        if (data == null)
            return;
        if (!data.showCountDown)
            return;
        setTimeText(data.curStatus.timeCountDown);
    }

    private void setTimeText(int seconds)
    {
        // Negative values clamp to 00:00. For example, 125 seconds becomes "02:05". D2 sets only a
        // minimum width, so 6000 seconds shows "100:00".
        seconds = Mathf.Max(seconds, 0);
        time.text = string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
    }

    private void setTimeText(string text)
    {
        time.text = text;
    }

    private void onBtnDetailClick()
    {
        // Opens the detail panel with this row's bound data.
        WindowManager.CreateWindow<MatchDetailPanel>(true, true, true, data);
    }
}
