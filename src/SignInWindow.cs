/*
 * Drives the daily sign-in window. Each time the window is shown it registers for status and
 * sign-in events, asks the sign-in manager for the current status and builds the press tips for
 * the cumulative rewards. When the status arrives, the server's 32-bit day mask and counters fill
 * in the month label, the sign-in button, the consecutive and cumulative reward rows and a
 * six-week calendar. Pressing sign-in sends a request. The reply clears the red dot, opens the
 * reward panel and asks for the status again, so the whole view redraws from fresh data.
 */
using System;
using ValbeRo;
using QWData;

public class SignInWindow : WindowBase
{
    private QWText _txtMonth;
    private QWText _txtSerialDays;
    private QWText _txtTotalDays;

    private UnityEngine.Transform _goSerialReward;  //描述： 连续奖励
    private UnityEngine.Transform _goCalender;      //描述： 签到日历

    private QWButton _btnVIP;
    private QWButton _btn15DayReward;   //描述： 累计签到十五天奖励
    private QWButton _btn25DayReward;
    private QWButton _btnSignIn;
    private QWText _btnText;

    private UnityEngine.GameObject _goAwardPanel = null;
    protected override void onAwake()
    {
        _txtMonth = _window.FindChild<QWText>("SignInHistory/Month/QWText");
        _txtSerialDays = _window.FindChild<QWText>("SignInHistory/SerialDays");
        _txtTotalDays = _window.FindChild<QWText>("SignInHistory/TotalDays");

        _goSerialReward = _window.FindChild("SerialReward");
        _goCalender = _window.FindChild("SignInHistory/Calender");

        _btnVIP = _window.FindChild<QWButton>("Detail/BtnVip");
        _btn15DayReward = _window.FindChild<QWButton>("TotalReward/15DayReward");
        _btn25DayReward = _window.FindChild<QWButton>("TotalReward/25DayReward");
        _btnSignIn = _window.FindChild<QWButton>("BtnSignIn");
        _btnText = _btnSignIn.transform.FindChild<QWText>("SignInLabel");

        _goAwardPanel = transform.FindChild("SignInAwardPanel").gameObject;

        _btnSignIn.onClickFunc = OnBtnSignInClicked;
        _btnVIP.onClickFunc = OnBtnVipClicked;

        // Hooks a red dot onto the sign-in button, in the free-coin group, that OnSignInResponse
        // later switches off.
        RedDotManager.instance.CreateRecver(RedDotType.FreeCoinCheckIn, _btnSignIn.transform, RedDotGroup.FreeCoin);//小红点
    }

    protected override void onShow()
    {
        register(Event_UI.recvSignInStatus, OnRecvSignStatus);
        register(Event_UI.recvSignIn, OnSignInResponse);

        // The view is filled only when the reply raises recvSignInStatus, which OnRecvSignStatus
        // handles.
        SignInManager.instance.SendSignInStatusReq();
        InitTotalRewardTips();
    }

    void OnRecvSignStatus(int id, object param)
    {
        SignInStatus info = DataSignIn.instance.SignInStatus;
        DateTime date = GlobalTool.UnixTimestampToDateTime(info.nowTime);
        _txtMonth.text = date.ToString(LanguageManager.getValue(150845));

        // The mask is padded to 32 binary characters, so the bit for day d sits at index Length -
        // d. Day 3, for example, reads index 29, the third character from the right, which is bit
        // 2.
        string detail = Convert.ToString(info.detail, 2);   //受服务器发给客户端的二进制内容控制
        while (detail.Length < 32)
            detail = "0" + detail;

        string todayFlag = detail.Substring(detail.Length - date.Day, 1);
        // A character other than "0" for today means already signed in, which disables the button.
        UpdateSignInButton(todayFlag != "0");
        UpdateSerialReward((int)info.contiTimes);//更新连续签到天数及相应描述
        UpdateTotalReward((int)info.totalTimes);
        UpdateCalendar(date, detail);
    }

    void UpdateSignInButton(bool isSignIn)
    {
        if (isSignIn)
            _btnText.text = LanguageManager.getValue(150312);
        else
            _btnText.text = LanguageManager.getValue(150211);

        _btnSignIn.SetEnable(!isSignIn);
    }

    void UpdateSerialReward(int contiTimes)
    {
        // Rows exist only for streaks of 2 to 7 days, so the streak is capped at 7. With a streak
        // of 4, rows 2 to 4 get text 150055, and rows 5 to 7 show their day count with the unit
        // text.
        int canSignTimes = Math.Min(7, contiTimes);

        for (int i = 2; i <= 7; i++)
        {
            UnityEngine.Transform daysReward = _goSerialReward.FindChild(i + "DaysReward");
            QWText txtDay = daysReward.FindChild<QWText>("Day");
            QWText txtReward = daysReward.FindChild<QWText>("RewardLabel");
            if (i > canSignTimes)
            {
                txtDay.text = i + LanguageManager.getValue(150056);
                txtReward.text = DataSignIn.instance.GetSerialSignInReward(i) + LanguageManager.getValue(150025);
            }
            else
            {
                txtDay.text = LanguageManager.getValue(150055);
                txtReward.text = DataSignIn.instance.GetSerialSignInReward(i) + LanguageManager.getValue(150025);
            }
        }

        // The summary shows the uncapped streak, even when it is longer than 7.
        _txtSerialDays.text = contiTimes + LanguageManager.getValue(150056);
    }

    void UpdateTotalReward(int totalTimes)
    {

        QWText count15 = _btn15DayReward.transform.FindChild<QWText>("TotalDayLabel");// 15天描述
        QWText count25 = _btn25DayReward.transform.FindChild<QWText>("TotalDayLabel");// 25天的描述
        //检查签到情况添加进度显示
        if (totalTimes < 15)
        {
            count15.text = 15 + LanguageManager.getValue(150056);
            count25.text = 25 + LanguageManager.getValue(150056);
        }
        else if (totalTimes < 25)
        {
            count15.text = LanguageManager.getValue(150221);
            count25.text = 25 + LanguageManager.getValue(150056);
        }
        else
        {
            count15.text = LanguageManager.getValue(150221);
            count25.text = LanguageManager.getValue(150221);

        }
        _txtTotalDays.text = totalTimes + LanguageManager.getValue(150056);
    }

    void UpdateCalendar(DateTime nowTime, string detail)
    {
        // Moves back to the first of the month, keeping the time of day.
        DateTime labelDate = nowTime.AddDays(-(nowTime.Day - 1));
        // The weekday index, with Sunday as 0, is the number of leading cells filled from the
        // previous month.
        int days = GetDays(labelDate.DayOfWeek);
        DateTime lastMonth = labelDate.AddDays(-1);
        // For a month starting on Wednesday (3) after a 30-day month, the leading cells show 28,
        // 29 and 30.
        int day = lastMonth.Day - days + 1;
        // 42 cells make six weeks of seven days. Every cell starts with its flag hidden and the
        // default picture, then gets restyled.
        for (int i = 0; i < 42; i++)
        {
            UnityEngine.UI.Image _img = _goCalender.FindChild<UnityEngine.UI.Image>("Day_" + i);
            QWText txtDate = _img.transform.FindChild<QWText>("QWText");
            UnityEngine.GameObject signInFlag = _img.transform.FindChild("IsSignIn").gameObject;
            signInFlag.SetActive(false);
            _img.setPic("Atlas/HallWindow/SignIn", "Image_picture6");

            if (i < days)
            {
                txtDate.text = (day + i).ToString();
            }
            else
            {
                DateTime date = labelDate.AddDays(i - days);
                txtDate.text = (date.Day).ToString();
                // Cells past the month's end show next-month dates but keep the default look and
                // ignore the mask.
                if (nowTime.Month != date.Month)
                    continue;

                txtDate.color = UnityEngine.Color.white;
                _img.setPic("Atlas/HallWindow/SignIn", "Image_picture3");

                // This reads the same bit layout as today's flag, so a "1" shows the signed-in
                // mark for that date.
                string dayFlag = detail.Substring(detail.Length - date.Day, 1);
                signInFlag.SetActive(dayFlag == "1"); // 根据签到状态判断是否显示签到标记
                if (date.Day == nowTime.Day)
                {
                    _img.setPic("Atlas/HallWindow/SignIn", "Image_picture4");
                }
            }
        }
    }

    void OnBtnSignInClicked()
    {
        SignInManager.instance.SendSignInReq();
    }

    void OnBtnVipClicked()
    {
        WindowManager.CreateWindow<VipPrivilegesWindow>();
    }

    private void InitTotalRewardTips()//累计签到提示
    {
        // The press tips are built on every onShow, each pairing the milestone text with its gold
        // amount.
        int reward1 = DataSignIn.instance.GetTotalSignInReward(15);

        string total15DaysTips = LanguageManager.getValue(150059) + "\n" + reward1 + LanguageManager.getValue(150025);
        TipsManager.instance.CreatePressTip(total15DaysTips, _btn15DayReward.transform);
        
        int reward2 = DataSignIn.instance.GetTotalSignInReward(25);

        string total25DaysTips = LanguageManager.getValue(150219) + "\n" + reward2 + LanguageManager.getValue(150025);
        TipsManager.instance.CreatePressTip(total25DaysTips, _btn25DayReward.transform);
        
    }

    void OnSignInResponse(int id, object param)
    {
        RedDotManager.instance.SendEvent(RedDotType.FreeCoinCheckIn, false, 0, RedDotGroup.FreeCoin);

        // The event parameter must be a SignInReward, or this cast throws.
        SignInReward signInReward = (SignInReward)param;
        SignInAwardPanel panel = _goAwardPanel.GetComponent<SignInAwardPanel>();
        // The panel component is added the first time and reused after that.
        if (panel == null)
        {   //组件为空，则添加
            panel = _goAwardPanel.AddComponent<SignInAwardPanel>();
        }

        panel.show(true, signInReward);//显示窗口面板

        // A fresh status request redraws the button, counters and calendar with today's sign-in
        // included.
        SignInManager.instance.SendSignInStatusReq();
    }

    /// <summary>
    /// This maps days to the same 0-6 numbering, Sunday first, that the DayOfWeek enum itself uses.
    /// The final return is reached only for values outside the enum.
    /// </summary>
    int GetDays(DayOfWeek day)
    {
        switch (day)
        {
            case DayOfWeek.Sunday:
                return 0;
            case DayOfWeek.Monday:
                return 1;
            case DayOfWeek.Tuesday:
                return 2;
            case DayOfWeek.Wednesday:
                return 3;
            case DayOfWeek.Thursday:
                return 4;
            case DayOfWeek.Friday:
                return 5;
            case DayOfWeek.Saturday:
                return 6;
        }
        return 0;
    }
}
