using UnityEngine;
using QWData;
using Xunit;

/// <summary>
/// The mailbox, the backpack and the storehouse, driven from the hall's buttons against the
/// stand-in server.
/// </summary>
[Collection("Program")]
public class MailTests
{
    private const string Mail = "HallController/Windows/WindowMgr/windowList/MailPanel/";
    private const string FirstMail = Mail + "window/MailList/Content/MailItem/MailItem/";
    private const string Info = Mail + "window/MailInfoPanel/Window/";
    private const string Confirm = "MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm";
    private const string Context = "MainController/GlobalUI/MessageNotify/window/TextInfo/context";

    private readonly ProgramFixture _program;

    public MailTests(ProgramFixture program)
    {
        _program = program;
    }

    [Fact]
    public void TwoMailsAreReadAndTakenTillTheMailboxIsEmpty()
    {
        _program.InHall();
        uint coin = DataModule<DataUser>.instance.coin;
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnMail\nwait 2");
        Assert.True(ProgramFixture.TextOf(FirstMail + "MailTitle") == "Welcome aboard", EngineHost.Show());

        ProgramFixture.Do("click " + FirstMail + "bg\nwait 2");
        Assert.Contains("here are some coins", ProgramFixture.TextOf(Info + "MailInfoLabel"));
        Assert.Equal("10000", ProgramFixture.TextOf(Info + "NormalReward/NormalReward0/QWText"));
        ProgramFixture.Do("click " + Info + "BtnSure\nwait 2");
        Assert.Equal("The mail's rewards are yours.", ProgramFixture.TextOf(Context));
        Assert.Equal(coin + 10000, DataModule<DataUser>.instance.coin);

        ProgramFixture.Do("click " + Confirm + "\nclick " + FirstMail + "bg\nwait 2");
        Assert.Equal("Your prizes from the weekly race.", ProgramFixture.TextOf(Info + "MailInfoLabel").Split('\n')[1].Trim());
        Assert.Equal("20", ProgramFixture.TextOf(Info + "NormalReward/NormalReward0/QWText"));
        Assert.Equal("1", ProgramFixture.TextOf(Info + "NormalReward/NormalReward2/QWText"));
        ProgramFixture.Do("click " + Info + "BtnSure\nwait 2\nclick " + Confirm + "\nwait 1");
        Assert.True(ProgramFixture.Shown(Mail + "window/NonMailNotify"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(FirstMail + "MailTitle"));

        ProgramFixture.Do("click " + Mail + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Mail + "window"));
    }
}
