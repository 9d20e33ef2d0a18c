using QWData;
using UnityEngine;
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
        // Records whether mute shows on, so the test works from either starting state and expects
        // the opposite after one toggle.
        bool muted = ProgramFixture.Shown(Volume + "MuteToggle/MuteOn");
        // The mute toggle takes effect at once. The joystick tick is dropped because Cancel is
        // pressed instead of Confirm.
        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1\ntoggle " + Volume + "MuteToggle\nclick " + Joy + "CheckBox\nclick " + Joy + "BtnCancel\nwait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("joyStickFlag", 0));
        // The saved mute flag is the opposite of the state recorded before the toggle.
        Assert.Equal(muted ? 0 : 1, PlayerPrefs.GetInt("mute", 0));

        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1\nclick " + Joy + "CheckBox\nclick " + Joy + "BtnConfirm\nwait 1");
        // Confirm keeps the tick, saved as JoyStickType.Left in joyStickFlag.
        Assert.Equal((int)JoyStickType.Left, PlayerPrefs.GetInt("joyStickFlag", 0));
        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1");
        // Reopening shows both kept choices: the joystick ticked, and mute flipped from where it
        // started.
        Assert.True(ProgramFixture.Shown(Joy + "CheckBox/Tick") && ProgramFixture.Shown(Volume + (muted ? "MuteToggle/MuteOff" : "MuteToggle/MuteOn")), EngineHost.Show());

        // Toggles mute back and unticks the joystick, then confirms. This restores both settings
        // and closes the window.
        ProgramFixture.Do("toggle " + Volume + "MuteToggle\nclick " + Joy + "CheckBox\nclick " + Joy + "BtnConfirm\nwait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("joyStickFlag", 0));
        Assert.False(ProgramFixture.Shown(Windows + "SettingWindow"), EngineHost.Show());
    }

    // A press on the music slider is at its middle (half), a drag of 30 of its 100 pixels to the left
    // makes 0.2: the sound takes it and saves it for the next start.
    [Fact]
    public void DraggingTheMusicSliderSetsTheVolumeKeptForTheNextStart()
    {
        _program.InHall();
        const string Slider = Windows + "SettingWindow/window/VolumeSettingPanel/BgmVolume/Slider";
        ProgramFixture.Do("click " + Buttons + "btnSetting\nwait 1\ndrag " + Slider + " -30 0");
        // Worked from the comment above: 0.5 minus 30/100 gives 0.2, taken by the sound manager
        // and compared to three decimal places.
        Assert.Equal(0.2, MonoManagerBase<SoundManager, ISoundManager>.instance.backVolume, 3);
        // The default passed here is 0.8, so reading 0.2 shows a value was actually saved.
        Assert.Equal(0.2, SettingTool.readFloat("backVolume", 0.8f), 3);
        // A drag of 30 to the right again starts from a press at the middle: 0.5 plus 0.3 gives
        // 0.8.
        ProgramFixture.Do("drag " + Slider + " 30 0\nclick " + Windows + "SettingWindow/btnClose\nwait 1");
        // The default here is 0, so reading 0.8 shows the saved value was updated again.
        Assert.Equal(0.8, SettingTool.readFloat("backVolume", 0f), 3);
    }

    [Fact]
    public void TheNoticeWindowListsTheServersNotices()
    {
        _program.InHall();
        const string Item = Windows + "NoticePanel/window/NoticeList/Content/NoticeItem/window/";
        ProgramFixture.Do("click " + Buttons + "btnNotice\nwait 1");
        // The first notice item shows the title and content the server sends.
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
        // The first service item shows the contact text.
        Assert.Equal("400-000-0000", ProgramFixture.TextOf(Window + "Service/Viewport/Content/ServiceItem/ServiceItem/name/content"));
        // Copy calls Android's clipboard, which throws off Android: the exception is logged and the window goes on.
        ProgramFixture.Do("click " + Window + "Service/Viewport/Content/ServiceItem/ServiceItem/btnCopy\nclick " + Windows + "ServicePanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "ServicePanel"), EngineHost.Show());
    }

    // The agreement's button is on the update screen, which the shared program has left: the test
    // opens the window with the call that button makes.
    [Fact]
    public void TheAgreementPagesForwardAndBack()
    {
        _program.InHall();
        const string Window = "MainController/GlobalUI/GlobalWindowManger/windowList/AgreementPanel/";
        // Creates the agreement window in the global window list, which is where the paths below
        // look for it.
        WindowManager.GlobalCreateWindow<AgreementWindow>(false, true, true);
        // Three presses of Next end on page 3/3.
        ProgramFixture.Do("wait 1\nclick " + Window + "window/Page/BtnNext\nclick " + Window + "window/Page/BtnNext\nclick " + Window + "window/Page/BtnNext");
        Assert.Equal("3/3", ProgramFixture.TextOf(Window + "window/Page/TxtPage"));
        ProgramFixture.Do("click " + Window + "window/Page/BtnPrev");
        Assert.Equal("2/3", ProgramFixture.TextOf(Window + "window/Page/TxtPage"));
        // Page 2's text is the one checked after stepping back with Prev.
        Assert.Equal("Coins and items have no cash value and cannot be exchanged for money.", ProgramFixture.TextOf(Window + "window/Scroll View/Viewport/Content/QWText"));
        ProgramFixture.Do("click " + Window + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Window), EngineHost.Show());
    }

    private const string BoardWindow = Windows + "MessageBoardPanel/window/";
    private const string BoardFirst = BoardWindow + "MessageList/Viewport/MsgContent/MessageBoardItem/MessageBoardItem/Content";

    // A day's free messages, then each for its cost in diamonds: the test uses up the guest's
    // free ones, is refused with no diamonds, and pays for one with its diamonds given back.
    [Fact]
    public void TheBoardsMessagesAreFreeForTheDayThenCostDiamondsAndTooFewAreRefused()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        GameServer.Account me = state.Accounts().Find(a => a.Uin == DataModule<DataUser>.instance.uin);
        // Types a message, sends it, waits up to 15 for the notice, and reads its text. It then
        // dismisses the notice with Cancel when that button shows, else with Confirm, and returns
        // the text read.
        System.Func<string, string> post = text =>
        {
            ProgramFixture.Do("type " + BoardWindow + "InputField " + text + "\nclick " + BoardWindow + "btnSend");
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Notify + "TextInfo/context"), 15), EngineHost.Show());
            string said = ProgramFixture.TextOf(Notify + "TextInfo/context");
            ProgramFixture.Do("click " + Notify + (ProgramFixture.Shown(Notify + "Icon/btnCancel") ? "Icon/btnCancel" : "Icon/btnConfirm") + "\nwait 1");
            return said;
        };
        ProgramFixture.Do("click " + Buttons + "btnMessageBoard");
        // The board is ready once the send button shows the cost of a paid message, 10.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(BoardWindow + "btnSend/Money") == "10", 15), EngineHost.Show());
        // Other tests may have used some of the day's free messages, so any count from 0 to 3 is
        // accepted.
        Assert.Matches("^Free messages left today: [0-3]$", ProgramFixture.TextOf(BoardWindow + "InputField/Placeholder"));
        long diamonds = me.Diamond;
        // Posts until the server reports no free messages left. None of them may cost diamonds.
        while (state.FreeMessagesLeft(me.Uin) > 0)
            Assert.Equal("Your message has been sent.", post("A free message"));
        Assert.Equal(diamonds, me.Diamond);

        // With no diamonds and no free messages, a post is refused.
        me.Diamond = 0;
        Assert.Equal("You do not have enough diamonds.", post("No diamonds"));
        // Gives the account exactly one message's cost on top of the original diamonds. After the
        // paid post, the server and the client's user data both show the original count again.
        me.Diamond = diamonds + GameServer.State.MessageCost;
        Assert.Equal("Your message has been sent.", post("A paid message"));
        Assert.Equal(diamonds, me.Diamond);
        Assert.Equal(diamonds, DataModule<DataUser>.instance.diamond);
        ProgramFixture.Do("click " + Windows + "MessageBoardPanel/btnClose\nwait 1");
    }

    // A drag past the list's bottom brings the next page of the server's messages (more than the 20
    // of a page), one past its top the previous.
    [Fact]
    public void DragsPastTheBoardsEndsTurnItsPages()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnMessageBoard");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(BoardFirst), 15), EngineHost.Show());
        string newest = ProgramFixture.TextOf(BoardFirst);
        // Dragging past the bottom loads the next page. MsgIndex moves to 20, and the first row
        // changes from the newest message.
        ProgramFixture.Do("drag " + BoardWindow + "MessageList 0 200");
        Assert.True(ProgramFixture.RunUntil(() => DataMessageBoard.instance.MsgIndex == 20 && ProgramFixture.TextOf(BoardFirst) != newest, 15), EngineHost.Show());
        // Dragging past the top goes back to index 0, with the newest message first again.
        ProgramFixture.Do("drag " + BoardWindow + "MessageList 0 -200");
        Assert.True(ProgramFixture.RunUntil(() => DataMessageBoard.instance.MsgIndex == 0 && ProgramFixture.TextOf(BoardFirst) == newest, 15), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "MessageBoardPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "MessageBoardPanel"), EngineHost.Show());
    }

    [Fact]
    public void TheBoardShowsAPublishedMessageFirstButSendsNoEmptyOne()
    {
        _program.InHall();
        // Text that is only blank is not sent: no notice appears.
        ProgramFixture.Do("click " + Buttons + "btnMessageBoard\nwait 1\ntype " + BoardWindow + "InputField  \nclick " + BoardWindow + "btnSend\nwait 1");
        Assert.False(ProgramFixture.Shown(Notify + "TextInfo/context"), EngineHost.Show());

        ProgramFixture.Do("type " + BoardWindow + "InputField A message longer than twenty\nclick " + BoardWindow + "btnSend\nwait 1");
        // A message over 20 characters is refused with a notice, before anything is posted.
        Assert.Equal("A message has at most 20 characters.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + BoardWindow + "InputField Big catch today\nclick " + BoardWindow + "btnSend\nwait 1");
        // The sent notice is compared with the text the client's language table gives for this
        // key.
        Assert.Equal(LanguageManager.getValue(160014), ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nwait 1");
        // After the notice, the newly published message heads the list.
        Assert.Equal("Big catch today", ProgramFixture.TextOf(BoardFirst));
        ProgramFixture.Do("click " + Windows + "MessageBoardPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "MessageBoardPanel"), EngineHost.Show());
    }

    [Fact]
    public void TheGoldActivitysRuleShowsTheServersRows()
    {
        _program.InHall();
        const string Activity = Windows + "ActivityPanel_V2/";
        const string Explain = Activity + "subWindow/ExplainPanel/";
        // Opens the activity panel, picks the toggle button at index 2, and opens that activity's
        // explanation.
        ProgramFixture.Do("click " + Buttons + "btnActivety\nwait 2\nclick " + Activity + "window/TableList/Viewport/Content/ActivityToggleButton(Clone)[2]\nwait 2\n"
            + "click " + Activity + "window/PanelContainer/OperTask/Explain\nwait 1");
        string rule = ProgramFixture.TextOf(Explain + "window/TextView/Viewport/Content/Text");
        // The rule text starts with the first day of the current month, in yyyy-MM-01 form.
        Assert.StartsWith("God of wealth runs from " + System.DateTime.Today.ToString("yyyy-MM") + "-01", rule);
        // One rule line states a coin threshold and its reward.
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
        // The game's menu, which holds Help, appears once the game has started.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Menu + "Help"), 20), "no game menu:\n" + EngineHost.Show());
        // The menu's Button is clicked first so that Help can be clicked.
        ProgramFixture.Do("click " + Menu + "Button\nclick " + Menu + "Help\nwait 1");
        // The help page shows chest1 exactly when the TORPEDO switch is on.
        Assert.Equal(DataSwitch.instance.SwitchFlag(SwitchDefine.TORPEDO), ProgramFixture.Shown(Help + "window/Scroll View/Viewport/Content/chest1"));
        ProgramFixture.Do("click " + Help + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Help), EngineHost.Show());
        // Leaves the game so the next test starts from the hall.
        RoomTests.BackToHall();
    }
}
