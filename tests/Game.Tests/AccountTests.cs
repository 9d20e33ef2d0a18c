using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using QWData;
using UnityEngine;
using ValbeRo;
using Xunit;

/// <summary>
/// The account panel that the hall's head opens, and its sub-panels (name, signature, phone,
/// password, real name), against the stand-in server; each test closes what it opened.
/// </summary>
[Collection("Program")]
public class AccountTests
{
    /// <summary>
    /// The portrait in the hall's top bar; clicking it opens the account panel.
    /// </summary>
    private const string Head = "HallController/MainPanel/TopPanel/UserInfo/PortraitBG";
    /// <summary>
    /// Paths end in a slash, so child names are appended directly; Bind is the page holding name,
    /// ID, phone, password and logout.
    /// </summary>
    private const string Panel = "HallController/Windows/WindowMgr/windowList/AccountPanel_V2/";
    private const string Bind = Panel + "window/UserBindPanel/";
    private const string Sub = Panel + "subWindow/";
    /// <summary>
    /// The global message box that both the save prompt and the result notices use.
    /// </summary>
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";
    // The prompt before a name change or a phone binding is sent.
    private const string SaveChange = "Save this change to your account?";

    /// <summary>
    /// Only InHall is called on the fixture; everything else goes through ProgramFixture's static
    /// members.
    /// </summary>
    private readonly ProgramFixture _program;

    public AccountTests(ProgramFixture program)
    {
        _program = program;
    }

    /// <summary>
    /// The second argument of each assertion is the message that xUnit shows if it fails.
    /// </summary>
    private static void Close()
    {
        ProgramFixture.Do("click " + Panel + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Panel), EngineHost.Show());
    }

    /// <summary>
    /// Reads the text from the client's error table for a user-info update code, so the tests
    /// compare against whatever that table holds rather than a fixed string.
    /// </summary>
    private static string UpdateError(UserInfoUpdateResultCodeType code)
    {
        return ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)code, ErrorGroup.UserInfoUpdate);
    }

    // Runs the commands and returns the verify code the server printed for the phone.
    private static string CodeFor(string phone, string commands)
    {
        // Console.Out is swapped for a StringWriter while the commands run and is put back in
        // finally, even if a command throws. The regex then takes the digits after "verify code
        // for bind <phone>: ". For example, output "verify code for bind 13800000077: 482913"
        // gives "482913", and no match gives "".
        StringWriter console = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(console);
        try
        {
            ProgramFixture.Do(commands);
        }
        finally
        {
            Console.SetOut(before);
        }
        return Regex.Match(console.ToString(), @"verify code for bind " + phone + @": (\d+)").Groups[1].Value;
    }

    // A player with a phone bound already (another test may have left one logged in) is logged out
    // and the device's guest logged in, on whichever login screen the login type shows.
    private static void AsUnboundPlayer()
    {
        // A null or empty mobile means the player has no phone bound, so the player logged in now
        // is kept.
        if (string.IsNullOrEmpty(DataModule<DataUser>.instance.mobile))
            return;
        AsGuestAgain();
    }

    // The player logs out and the device's guest logs in.
    private static void AsGuestAgain()
    {
        const string Guest = "LoginController/MainPanel/LoginPanel/btnGuest";
        const string GuestYuenan = "LoginController_Yuenan/MainPanel/SelectLogin/BtnGuest";
        // Logs out from the account panel's bind page and accepts the logout question with btnOK.
        ProgramFixture.Do("click " + Head + "\nwait 1\nclick " + Bind + "btnLoginOut\nwait 1\nclick " + Notify + "Icon/btnOK");
        // Either of two login screens may come up, so the test waits for the guest button of
        // either one.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Guest) || ProgramFixture.Shown(GuestYuenan), 15), EngineHost.Show());
        ProgramFixture.Do("click " + (ProgramFixture.Shown(Guest) ? Guest : GuestYuenan));
        // The user name in the hall showing is taken as the sign that the guest login finished.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 30), EngineHost.Show());
    }

    // Binds a phone to the player (with its password) unless one is bound; the panel stays open.
    private static void BindPhone(string phone, string password)
    {
        // When a phone is already bound, nothing is done and the existing phone stays, so callers
        // read DataUser.mobile instead of assuming the phone passed in.
        if (!string.IsNullOrEmpty(DataModule<DataUser>.instance.mobile))
            return;
        const string Window = Sub + "PhonePanel/window/";
        // Every verify code (registration, reset, binding) shares one 180-second cooldown, which
        // another test may have started: the test lets that time pass at once.
        typeof(DataBindPhone).GetField("_lastTime", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(DataModule<DataBindPhone>.instance, DateTime.Now.AddSeconds(-180));
        // The code is requested with the console captured, so CodeFor can read what the server
        // printed.
        string code = CodeFor(phone, "click " + Bind + "BindPanel/Phone\nwait 1\ntype " + Window + "Phone " + phone + "\nclick " + Window + "btnVerification\nwait 1");
        // An empty string here means the server printed no code for this phone.
        Assert.NotEqual("", code);
        // Closes the notice that followed the code request, fills in the code and the password
        // twice, accepts the save prompt, and closes the result notice.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "Verification " + code + "\ntype " + Window + "Password " + password
            + "\ntype " + Window + "PasswordConfirm " + password + "\nclick " + Window + "btnConfirm\nwait 1\nclick " + Notify + "Icon/btnOK\nwait 1\nclick " + Notify + "Icon/btnConfirm");
        // The client's user data must hold the phone once the binding has been answered.
        Assert.Equal(phone, DataModule<DataUser>.instance.mobile);
    }

    [Fact]
    public void ThePanelShowsTheNickAndIdAndHoldsTheSettings()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Head + "\nwait 1");
        // The panel's name must match the nick shown in the hall, and the ID is shown as "ID:"
        // followed by the uin.
        Assert.Equal(ProgramFixture.TextOf(ProgramFixture.UserName), ProgramFixture.TextOf(Bind + "Name/content"));
        Assert.Equal("ID:" + DataModule<DataUser>.instance.uin, ProgramFixture.TextOf(Bind + "ID/content"));
        // Each tab shows its own page alone.
        string[] pages = { "UserBindPanel", "RealNamePanel", "AccountInfoSettingPanel" };
        RankTests.OnePage(Panel + "window/", "UserBindPanel", pages);
        ProgramFixture.Do("click " + Panel + "window/tableBtnList/btnSetting\nwait 1");
        RankTests.OnePage(Panel + "window/", "AccountInfoSettingPanel", pages);
        // MuteToggle is looked for only on the settings page, which confirms the right page
        // opened.
        Assert.True(ProgramFixture.Shown(Panel + "window/AccountInfoSettingPanel/MuteToggle"), EngineHost.Show());
        Close();
    }

    [Fact]
    public void ATraditionalOrTakenNameIsRefusedAndANewOneShowsInTheHall()
    {
        _program.InHall();
        // An account is added that already holds the nick typed below, so the server answers
        // NickRepeat.
        TestServer.Start().AddAccount("angler", "angler123", "钓鱼王", 0);
        const string Window = Sub + "NameModifyPanel/window/";
        // Confirms the name and accepts the save prompt that comes before every name change.
        string confirm = "click " + Window + "btnConfirm\nwait 1\nclick " + Notify + "Icon/btnOK\nwait 1";
        // Nothing follows the field path, so an empty name is typed.
        ProgramFixture.Do("click " + Head + "\nwait 1\nclick " + Bind + "Name\nwait 1\ntype " + Window + "InputNickName \nclick " + Window + "btnConfirm\nwait 1");
        // The save prompt appears even for an empty name; the empty name is refused only after the
        // prompt is accepted.
        Assert.Equal(SaveChange, ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnOK\nwait 1");
        Assert.Equal("Please enter a name.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        // The traditional-character name of the test's title, refused with the language table's
        // text for that entry.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "InputNickName 國王\n" + confirm);
        Assert.Equal(LanguageManager.getValue(130471), ProgramFixture.TextOf(Notify + "TextInfo/context"));

        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "InputNickName 钓鱼王\n" + confirm);
        Assert.Equal(UpdateError(UserInfoUpdateResultCodeType.NickRepeat), ProgramFixture.TextOf(Notify + "TextInfo/context"));

        // Builds a nick from the prefix and the last three digits of the uin; for example, uin
        // 123456 gives the prefix followed by 456. This keeps it apart from the taken nick.
        string nick = "渔夫" + DataModule<DataUser>.instance.uin % 1000;
        // The last btnConfirm closes the success notice before the texts are read.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "InputNickName " + nick + "\n" + confirm + "\nclick " + Notify + "Icon/btnConfirm");
        Assert.Equal(nick, ProgramFixture.TextOf(ProgramFixture.UserName));
        Assert.Equal(nick, ProgramFixture.TextOf(Bind + "Name/content"));
        Close();
    }

    [Fact]
    public void AChosenHeadShowsInTheHallIsKeptByTheServerAndBackAfterANewLogin()
    {
        _program.InHall();
        // Starts from an unbound player, so that the login at the end through AsGuestAgain is the
        // device's guest.
        AsUnboundPlayer();
        const string Window = Sub + "SystemHeadSelectPanel/window/";
        // Chooses a head other than the current one so the change can be seen: a current pic for
        // head 3 picks 4, and any other pic picks 3.
        string head = DataModule<DataUser>.instance.pic == "头像3" ? "4" : "3";
        ProgramFixture.Do("click " + Head + "\nwait 1\nclick " + Bind + "btnChgIcon\nwait 1\ntoggle " + Window + "headGroud/head" + head + "\n"
            + "click " + Window + "btnConfirm\nwait 1");
        // The selector closing shows the choice was confirmed.
        Assert.False(ProgramFixture.Shown(Window), EngineHost.Show());
        Assert.Equal("头像" + head, DataModule<DataUser>.instance.pic);
        Close();
        // HallHead reads the sprite's name, which is expected to match the pic value.
        Assert.Equal("头像" + head, HallHead());

        // Logging in again makes the client load the pic anew, showing the server kept it.
        AsGuestAgain();
        Assert.Equal("头像" + head, DataModule<DataUser>.instance.pic);
        Assert.Equal("头像" + head, HallHead());
    }

    [Fact]
    public void APictureTheAndroidHostHandsInIsUploadedAndShowsInTheHallAfterANewLogin()
    {
        _program.InHall();
        GameServer.State server = TestServer.Start();
        server.AddAccount("headshot", "headshot1", "Head Shot", 1000);
        // Writes a 5 by 3 RGBA PNG (5 × 3 × 4 = 60 bytes of pixels). Its width of 5 is what later
        // tells the uploaded picture apart from the other heads.
        string picture = Path.Combine(Application.persistentDataPath, "album.png");
        using (FileStream file = File.Create(picture))
            new StbImageWriteSharp.ImageWriter().WritePng(new byte[5 * 3 * 4], 5, 3, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, file);
        const string Login = "LoginController/MainPanel/LoginPanel/";
        // Logs out and signs in with the account added above, on the login screen that has account
        // and password fields.
        string relog = "click " + Head + "\nwait 1\nclick " + Bind + "btnLoginOut\nwait 1\nclick " + Notify + "Icon/btnOK\nwait 3\n"
            + "type " + Login + "InputAccount headshot\ntype " + Login + "InputPasswd headshot1\nclick " + Login + "btnLogin";
        // The switches come once, as the program starts: it takes this one on as if started after the server's.
        DataSwitch.instance.add((uint)SwitchDefine.HEAD_CUSTOM, 1);
        try
        {
            // Login type 0 brings up that login screen (LoginController, not the Yuenan one) after
            // the logout.
            MonoManagerBase<ClientManager, IClientManager>.instance.clientWriter.loginType = 0;
            ProgramFixture.Do(relog);
            // The new account's nick in the hall shows the login finished.
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(ProgramFixture.UserName) == "Head Shot", 30), EngineHost.Show());
            ProgramFixture.Do("click " + Head + "\nwait 1\nclick " + Bind + "btnChgIcon\nwait 1");
            // The album is the Android host's: off Android the call to it throws and is logged, as in
            // Unity; the host hands the picture back by name.
            ProgramFixture.Do("click " + Sub + "HeadSelectPanel/window/PhotoLib\nmessage UploadImageManager onImageComplete " + picture);
            // The upload finishes asynchronously, so the test polls for its notice.
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notify + "TextInfo/context") == "Your head picture is uploaded.", 15), EngineHost.Show());
            ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");
            Close();
            // HallHeadWidth gives 0 until a sprite with a texture is set, so the test polls until
            // the 5-pixel picture is shown.
            Assert.True(ProgramFixture.RunUntil(() => HallHeadWidth() == 5, 15), EngineHost.Show());

            // A second login must bring the picture back from the server.
            ProgramFixture.Do(relog);
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(ProgramFixture.UserName) == "Head Shot" && HallHeadWidth() == 5, 30), EngineHost.Show());
        }
        finally
        {
            // The switch is set back and the guest logged in again even when an assertion failed,
            // so later tests see the usual state.
            DataSwitch.instance.add((uint)SwitchDefine.HEAD_CUSTOM, 0);
            AsGuestAgain();
        }
    }

    // The width of the picture that the hall's head shows.
    private static int HallHeadWidth()
    {
        Sprite sprite = EngineHost.FindPath(Head + "/Head/CustomHead").GetComponent<UnityEngine.UI.Image>().sprite;
        // A missing sprite or texture reads as 0 rather than throwing, which lets RunUntil keep
        // polling.
        return sprite == null || sprite.texture == null ? 0 : sprite.texture.width;
    }

    // The sprite that the hall's head shows.
    internal static string HallHead()
    {
        UnityEngine.UI.Image image = EngineHost.FindPath(Head + "/Head/CustomHead").GetComponent<UnityEngine.UI.Image>();
        // A missing sprite reads as an empty name.
        return image.sprite == null ? "" : image.sprite.name;
    }

    [Fact]
    public void AnEmptySignatureIsRefusedAndANewOneShows()
    {
        _program.InHall();
        const string Window = Sub + "AutographPanel/window/";
        // Nothing follows the path, so an empty signature is typed and refused with the language
        // table's text for that entry.
        ProgramFixture.Do("click " + Head + "\nwait 1\nclick " + Bind + "Autograph\nwait 1\ntype " + Window + "Autograph \nclick " + Window + "btnConfirm\nwait 1");
        Assert.Equal(LanguageManager.getValue(150829), ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "Autograph Gone fishing\nclick " + Window + "btnConfirm\nwait 1");
        Assert.Equal("Gone fishing", ProgramFixture.TextOf(Bind + "Autograph/ExplainText"));
        Close();
    }

    [Fact]
    public void AWrongVerifyCodeIsRefusedAndTheRightOneBindsThePhone()
    {
        _program.InHall();
        // If the guest already carries the phone from an earlier run, the block below is skipped
        // and only the checks run.
        AsUnboundPlayer();
        ProgramFixture.Do("click " + Head + "\nwait 1");
        if (string.IsNullOrEmpty(DataModule<DataUser>.instance.mobile))
        {
            const string Window = Sub + "PhonePanel/window/";
            // A made-up code is sent without requesting one, so the server must refuse it.
            ProgramFixture.Do("click " + Bind + "BindPanel/Phone\nwait 1\ntype " + Window + "Phone 13800000077\ntype " + Window + "Verification 000000\n"
                + "type " + Window + "Password fishing123\ntype " + Window + "PasswordConfirm fishing123\nclick " + Window + "btnConfirm\nwait 1");
            Assert.Equal(SaveChange, ProgramFixture.TextOf(Notify + "TextInfo/context"));
            ProgramFixture.Do("click " + Notify + "Icon/btnOK\nwait 1");
            Assert.Equal("The account already exists, or the verify code is wrong.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
            ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");
            // Requests a real code and binds the same phone and password.
            BindPhone("13800000077", "fishing123");
        }
        Assert.Equal("13800000077", ProgramFixture.TextOf(Bind + "BindPanel/Phone/content"));
        // After the binding, the phone is also saved as the login account.
        Assert.Equal("13800000077", PlayerPrefs.GetString("Account", ""));
        Close();
    }

    [Fact]
    public void AWrongOldPasswordIsRefusedAndTheNewOneIsKeptForTheNextLogin()
    {
        _program.InHall();
        const string Window = Sub + "PwdModifyPanel/window/";
        ProgramFixture.Do("click " + Head + "\nwait 1");
        // Makes sure a phone is bound; the phone actually bound is read next.
        BindPhone("13800000077", "fishing123");
        string phone = DataModule<DataUser>.instance.mobile;
        string old = TestServer.Start().Find(phone).Password;
        // Alternates between two passwords so each run changes it: "fishing123" becomes
        // "fishing456", and any other old password becomes "fishing123".
        string fresh = old == "fishing123" ? "fishing456" : "fishing123";
        // A new password of six characters with a wrong old one; the length check answers first.
        ProgramFixture.Do("click " + Bind + "BindPanel/Password\nwait 1\ntype " + Window + "Password short1\ntype " + Window + "PasswordConfirm short1\n"
            + "type " + Window + "OriginalPassword wrongpass1\nclick " + Window + "btnConfirm\nwait 1");
        Assert.Equal("The new password must have 8 to 16 characters.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        // The new password is now valid, but the old one typed is still wrong, so OldPasswordErr
        // is shown.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "Password " + fresh + "\ntype " + Window + "PasswordConfirm " + fresh + "\nclick " + Window + "btnConfirm\nwait 1");
        Assert.Equal(UpdateError(UserInfoUpdateResultCodeType.OldPasswordErr), ProgramFixture.TextOf(Notify + "TextInfo/context"));
        // The right old password is given, and the success notice is closed.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "OriginalPassword " + old + "\nclick " + Window + "btnConfirm\nwait 1\nclick " + Notify + "Icon/btnConfirm");
        Assert.False(ProgramFixture.Shown(Sub + "PwdModifyPanel"), EngineHost.Show());
        // The new password must be saved for the next login and held by the server.
        Assert.Equal(fresh, PlayerPrefs.GetString("Passwd", ""));
        Assert.Equal(fresh, TestServer.Start().Find(phone).Password);
        Close();
    }

    [Fact]
    public void AMalformedIdNumberIsRefusedAndAnAdultsIsAuthenticated()
    {
        _program.InHall();
        const string Real = Panel + "window/RealNamePanel/";
        const string RealTab = "click " + Panel + "window/tableBtnList/btnRealName\nwait 1";
        ProgramFixture.Do("click " + Head + "\nwait 1\n" + RealTab);
        // When the status is already set from an earlier run, only the checks below run.
        if (DataModule<DataRealName>.instance.getData() == null || DataModule<DataRealName>.instance.getData().status == RealNameStatus.None)
        {
            // An ID number of five digits is refused with the language table's text for that
            // entry.
            ProgramFixture.Do("type " + Real + "InputList/identityCard 12345\ntype " + Real + "InputList/userName 张三\nclick " + Real + "BtnSubmit\nwait 1");
            Assert.Equal(LanguageManager.getValue(150029), ProgramFixture.TextOf(Notify + "TextInfo/context"));
            // Submits an 18-character number, the adult's of the test name, then reopens the panel
            // on the real-name tab so it shows the new status.
            ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Real + "InputList/identityCard 110101199001011234\nclick " + Real + "BtnSubmit\nwait 1\n"
                + "click " + Notify + "Icon/btnConfirm\nclick " + Head + "\nwait 1\n" + RealTab);
        }
        Assert.Equal(LanguageManager.getValue(150034), ProgramFixture.TextOf(Real + "InputList/verifyStatus/StatusText"));
        // After authentication the name field shows the last character behind a star.
        Assert.Equal("*三", EngineHost.FindPath(Real + "InputList/userName").GetComponent<UnityEngine.UI.InputField>().text);
        // The hall's identification button goes away once the player is authenticated.
        Assert.False(ProgramFixture.Shown("HallController/MainPanel/ButtonList/btnIdentification"), EngineHost.Show());
        Close();
    }

    [Fact]
    public void TheRealNameRewardIsPaidOnceAndASecondTryIsRefused()
    {
        _program.InHall();
        // An account not yet authenticated logs in on the login screen of this PC build (type 0).
        GameServer.Account fresh = TestServer.Start().AddAccount("truename", "truename1", "True Name", 1000);
        const string Login = "LoginController/MainPanel/LoginPanel/";
        // Sets the login screen used after the logout below.
        MonoManagerBase<ClientManager, IClientManager>.instance.clientWriter.loginType = 0;
        ProgramFixture.Do("click " + Head + "\nwait 1\nclick " + Bind + "btnLoginOut\nwait 1\nclick " + Notify + "Icon/btnOK\nwait 3\n"
            + "type " + Login + "InputAccount truename\ntype " + Login + "InputPasswd truename1\nclick " + Login + "btnLogin");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(ProgramFixture.UserName) == "True Name", 30), EngineHost.Show());

        // Two clicks before the answer: the reward is paid once, and the second try gets the code's refusal.
        const string Real = Panel + "window/RealNamePanel/";
        // The identification button shows because this account is not authenticated; submitting
        // with nothing filled in asks for the ID number first.
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnIdentification\nwait 1\nclick " + Real + "BtnSubmit\nwait 1");
        Assert.Equal("Please enter your ID number.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        // A Latin letter as the name is refused, even with the ID number filled in.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Real + "InputList/identityCard 110101198505051234\ntype " + Real + "InputList/userName A\n"
            + "click " + Real + "BtnSubmit\nwait 1");
        Assert.Equal("Please enter your real name, in Chinese characters.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        // The two submits have no wait between them, so the second is sent before the first is
        // answered.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Real + "InputList/userName 李四\nclick " + Real + "BtnSubmit\nclick " + Real + "BtnSubmit\nwait 2");
        Assert.Equal("You are already authenticated.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        // The account started with 1000 coins, so one reward gives 1000 + RealNameReward; paying
        // twice would give 1000 + 2 × RealNameReward.
        Assert.Equal(1000 + GameServer.State.RealNameReward, fresh.Coin);
        // The client's coins must equal the server's after the reward.
        Assert.Equal((uint)fresh.Coin, DataModule<DataUser>.instance.coin);
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");
        // Returns to the device's guest for the tests that follow.
        AsGuestAgain();
    }
}
