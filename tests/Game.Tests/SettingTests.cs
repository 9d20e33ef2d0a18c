using QWData;
using UnityEngine;
using UnityEngine.EventSystems;
using ValbeRo;
using Xunit;

/// <summary>
/// The hall's settings, notice, service, agreement and message board windows, opened from the
/// hall's own buttons and answered by the stand-in server; each test closes what it opened.
/// </summary>
[Collection("Program")]
public class SettingTests
{
    private const string Buttons = "HallController/MainPanel/ButtonList/";
    private const string Windows = "HallController/Windows/WindowMgr/windowList/";
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";

    private readonly ProgramFixture _program;

    public SettingTests(ProgramFixture program)
    {
        _program = program;
    }

    [Fact]
    public void MuteAndTheJoystickAreKeptAndCancelLeavesTheJoystickAsItWas()
    {
        _program.InHall();
        const string Volume = Windows + "SettingWindow/window/VolumeSettingPanel/";
        const string Joy = Windows + "SettingWindow/window/JoyStickSettingPanel/";
        bool muted = ProgramFixture.Shown(Volume + "MuteToggle/MuteOn");
        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1\ntoggle " + Volume + "MuteToggle\nclick " + Joy + "CheckBox\nclick " + Joy + "BtnCancel\nwait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("joyStickFlag", 0));
        Assert.Equal(muted ? 0 : 1, PlayerPrefs.GetInt("mute", 0));

        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1\nclick " + Joy + "CheckBox\nclick " + Joy + "BtnConfirm\nwait 1");
        Assert.Equal((int)JoyStickType.Left, PlayerPrefs.GetInt("joyStickFlag", 0));
        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1");
        Assert.True(ProgramFixture.Shown(Joy + "CheckBox/Tick") && ProgramFixture.Shown(Volume + (muted ? "MuteToggle/MuteOff" : "MuteToggle/MuteOn")), EngineHost.Show());

        ProgramFixture.Do("toggle " + Volume + "MuteToggle\nclick " + Joy + "CheckBox\nclick " + Joy + "BtnConfirm\nwait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("joyStickFlag", 0));
        Assert.False(ProgramFixture.Shown(Windows + "SettingWindow"), EngineHost.Show());
    }

    [Fact]
    public void TheNoticeWindowListsTheServersNotices()
    {
        _program.InHall();
        const string Item = Windows + "NoticePanel/window/NoticeList/Content/NoticeItem/window/";
        ProgramFixture.Do("click " + Buttons + "btnNotice\nwait 1");
        Assert.Equal("Welcome", ProgramFixture.TextOf(Item + "title"));
        Assert.Equal("The stand-in server is up.", ProgramFixture.TextOf(Item + "content"));
        ProgramFixture.Do("click " + Windows + "NoticePanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "NoticePanel"), EngineHost.Show());
    }

    [Fact]
    public void TheServiceWindowShowsTheContactsAndHours()
    {
        _program.InHall();
        const string Window = Windows + "ServicePanel/window/";
        ProgramFixture.Do("click " + Buttons + "btnService\nwait 1");
        Assert.Equal("09:00-22:00", ProgramFixture.TextOf(Window + "timeText"));
        Assert.Equal("400-000-0000", ProgramFixture.TextOf(Window + "Service/Viewport/Content/ServiceItem/ServiceItem/name/content"));
        ProgramFixture.Do("click " + Windows + "ServicePanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "ServicePanel"), EngineHost.Show());
    }

    // The agreement's button is on the update screen, which the shared program has left: the test
    // opens the window with the call that button makes.
    [Fact]
    public void TheAgreementPagesForwardAndBack()
    {
        _program.InHall();
        const string Window = "MainController/GlobalUI/GlobalWindowManger/windowList/AgreementPanel/";
        WindowManager.GlobalCreateWindow<AgreementWindow>(false, true, true);
        ProgramFixture.Do("wait 1\nclick " + Window + "window/Page/BtnNext\nclick " + Window + "window/Page/BtnNext\nclick " + Window + "window/Page/BtnNext");
        Assert.Equal("3/3", ProgramFixture.TextOf(Window + "window/Page/TxtPage"));
        ProgramFixture.Do("click " + Window + "window/Page/BtnPrev");
        Assert.Equal("2/3", ProgramFixture.TextOf(Window + "window/Page/TxtPage"));
        Assert.Equal("Coins and items have no cash value and cannot be exchanged for money.", ProgramFixture.TextOf(Window + "window/Scroll View/Viewport/Content/QWText"));
        ProgramFixture.Do("click " + Window + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Window), EngineHost.Show());
    }

    // A day's free messages, then each for its cost in diamonds: the test uses up the guest's
    // free ones, is refused with no diamonds, and pays for one with its diamonds given back.
    [Fact]
    public void TheBoardsMessagesAreFreeForTheDayThenCostDiamondsAndTooFewAreRefused()
    {
        _program.InHall();
        const string Window = Windows + "MessageBoardPanel/window/";
        GameServer.State state = TestServer.Start();
        GameServer.Account me = state.Accounts().Find(a => a.Uin == DataModule<DataUser>.instance.uin);
        System.Func<string, string> post = text =>
        {
            ProgramFixture.Do("type " + Window + "InputField " + text + "\nclick " + Window + "btnSend");
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Notify + "TextInfo/context"), 15), EngineHost.Show());
            string said = ProgramFixture.TextOf(Notify + "TextInfo/context");
            ProgramFixture.Do("click " + Notify + (ProgramFixture.Shown(Notify + "Icon/btnCancel") ? "Icon/btnCancel" : "Icon/btnConfirm") + "\nwait 1");
            return said;
        };
        ProgramFixture.Do("click " + Buttons + "btnMessageBoard");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Window + "btnSend/Money") == "10", 15), EngineHost.Show());
        Assert.Matches("^Free messages left today: [0-3]$", ProgramFixture.TextOf(Window + "InputField/Placeholder"));
        long diamonds = me.Diamond;
        while (state.FreeMessagesLeft(me.Uin) > 0)
            Assert.Equal("Your message has been sent.", post("A free message"));
        Assert.Equal(diamonds, me.Diamond);

        me.Diamond = 0;
        Assert.Equal("You do not have enough diamonds.", post("No diamonds"));
        me.Diamond = diamonds + GameServer.State.MessageCost;
        Assert.Equal("Your message has been sent.", post("A paid message"));
        Assert.Equal(diamonds, me.Diamond);
        Assert.Equal(diamonds, DataModule<DataUser>.instance.diamond);
        ProgramFixture.Do("click " + Windows + "MessageBoardPanel/btnClose\nwait 1");
    }

    // Paging follows a drag past the list's end: the test ends such a drag on the list (the typed
    // commands carry no drags).
    [Fact]
    public void TheBoardPagesAndShowsAPublishedMessageFirstButSendsNoEmptyOne()
    {
        _program.InHall();
        const string Window = Windows + "MessageBoardPanel/window/";
        const string First = Window + "MessageList/Viewport/MsgContent/MessageBoardItem/MessageBoardItem/Content";
        ProgramFixture.Do("click " + Buttons + "btnMessageBoard\nwait 1\ntype " + Window + "InputField  \nclick " + Window + "btnSend\nwait 1");
        Assert.False(ProgramFixture.Shown(Notify + "TextInfo/context"), EngineHost.Show());
        string newest = ProgramFixture.TextOf(First);

        MsgbrdRect list = EngineHost.FindPath(Window + "MessageList").GetComponent<MsgbrdRect>();
        list.PageDownFunc();
        list.OnEndDrag(new PointerEventData(UnityEngine.EventSystems.EventSystem.current));
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(First) != newest, 5), EngineHost.Show());
        Assert.Equal(20, DataMessageBoard.instance.MsgIndex);
        list.PageUpFunc();
        list.OnEndDrag(new PointerEventData(UnityEngine.EventSystems.EventSystem.current));
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(First) == newest, 5), EngineHost.Show());

        ProgramFixture.Do("type " + Window + "InputField Big catch today\nclick " + Window + "btnSend\nwait 1");
        Assert.Equal(LanguageManager.getValue(160014), ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nwait 1");
        Assert.Equal("Big catch today", ProgramFixture.TextOf(First));
        ProgramFixture.Do("click " + Windows + "MessageBoardPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "MessageBoardPanel"), EngineHost.Show());
    }

    [Fact]
    public void TheGoldActivitysRuleShowsTheServersRows()
    {
        _program.InHall();
        const string Activity = Windows + "ActivityPanel_V2/";
        const string Explain = Activity + "subWindow/ExplainPanel/";
        ProgramFixture.Do("click " + Buttons + "btnActivety\nwait 2\nclick " + Activity + "window/TableList/Viewport/Content/ActivityToggleButton(Clone)[2]\nwait 2\n"
            + "click " + Activity + "window/PanelContainer/OperTask/Explain\nwait 1");
        string rule = ProgramFixture.TextOf(Explain + "window/TextView/Viewport/Content/Text");
        Assert.StartsWith("God of wealth runs from " + System.DateTime.Today.ToString("yyyy-MM") + "-01", rule);
        Assert.Contains("\nHold 50,000 coins: 3000 coins", rule);
        ProgramFixture.Do("click " + Explain + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Explain), EngineHost.Show());
        ProgramFixture.Do("click " + Activity + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Activity), EngineHost.Show());
    }

    [Fact]
    public void TheHelpOpensFromTheGamesMenu()
    {
        _program.InHall();
        const string Menu = "GameController/GameUI/MainPanel/BtnList/Container/";
        const string Help = "GameController/Windows/WindowMgr/windowList/HelpWindow/";
        ProgramFixture.Do("click " + Buttons + "btnStart");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Menu + "Help"), 20), "no game menu:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Menu + "Button\nclick " + Menu + "Help\nwait 1");
        Assert.Equal(DataSwitch.instance.SwitchFlag(SwitchDefine.TORPEDO), ProgramFixture.Shown(Help + "window/Scroll View/Viewport/Content/chest1"));
        ProgramFixture.Do("click " + Help + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Help), EngineHost.Show());
        RoomTests.BackToHall();
    }
}
