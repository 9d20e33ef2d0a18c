/*
 * Drives the hall's torpedo window through scripted clicks, typing and toggles, then checks the
 * shown counts and toasts against the torpedo counts the test server holds for each account. Open
 * and Close bracket every test and assert that the window really appeared or went away, so a
 * failed step reports the scene dump from EngineHost.Show. Giving tests first switch to player1
 * through InHallAs, which logs out and back in only when the hall shows another nick. Tests share
 * one program through the Program collection, so counts are read before acting and compared as
 * differences, and a changed second password is set back afterwards.
 */
using System.Collections.Generic;
using QWData;
using UnityEngine;
using ValbeRo;
using Xunit;

/// <summary>
/// The torpedo window of the hall (btnBarbette): the player's torpedoes, giving them to another
/// player by id with the second password, the records, selling and synthesis, against the stand-in
/// server's torpedoes of each account.
/// </summary>
[Collection("Program")]
public class TorpedoTests
{
    private const string Window = "HallController/Windows/WindowMgr/windowList/TorpedoWindow/";
    /// <summary>
    /// Every page of the window lives under this root, while the give confirm window sits beside it
    /// under subWindow, which is why Close checks this root alone.
    /// </summary>
    private const string W = Window + "window/";
    private const string Confirm = Window + "subWindow/TorpedoGiveConfirmWindow/window/";
    private const string Login = "LoginController/MainPanel/LoginPanel/";
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";

    private readonly ProgramFixture _program;

    public TorpedoTests(ProgramFixture program)
    {
        _program = program;
    }

    private static void Open()
    {
        // The selected torpedo's name on the sell page is the sign that the window has opened and
        // rendered after the wait.
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnBarbette\nwait 2");
        Assert.True(ProgramFixture.Shown(W + "TorpedoSell/SellInfo/SelTorpedoInfo/Name"), "no torpedo window:\n" + EngineHost.Show());
    }

    private static void Close()
    {
        ProgramFixture.Do("click " + Window + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(W), "the torpedo window stays open:\n" + EngineHost.Show());
    }

    private static Dictionary<uint, uint> ServerTorpedoes()
    {
        // The account is found by the uin the client holds now, so the map belongs to whoever is
        // logged in; keys are item ids, values are counts.
        GameServer.State state = TestServer.Start();
        return state.Torpedoes(state.FindByUin(DataModule<DataUser>.instance.uin));
    }

    private static uint Count(string panel)
    {
        // Counts are shown with thousands separators, so "1,234" loses its comma and parses to
        // 1234; a blank or non-numeric text makes uint.Parse throw.
        return uint.Parse(ProgramFixture.TextOf(W + panel + "/SelTorpedoInfo/Count").Replace(",", ""));
    }

    public static bool Toasted(string text)
    {
        // A toast is found by its tipInfo entry in the scene dump, so the text must match exactly,
        // quotes included.
        return EngineHost.Show().Contains("tipInfo \"" + text + "\"");
    }

    [Fact]
    public void TheWindowListsThePlayersTorpedoesWithTheServersCounts()
    {
        _program.InHall();
        Open();
        Dictionary<uint, uint> held = ServerTorpedoes();
        // The ids expected in the first four list cells, in order.
        uint[] listed = { 4000002, 4000007, 4000003, 4000008 };
        for (int i = 0; i < listed.Length; i++)
        {
            uint n;
            // TryGetValue leaves n at 0 for an id the server does not hold, so that cell must then
            // show "0".
            held.TryGetValue(listed[i], out n);
            Assert.Equal(n.ToString(), ProgramFixture.TextOf(W + "TorpedoSell/TorpedoList/Viewport/Content/TorpedoListCell" + (i + 1) + "/Count"));
        }
        Assert.Equal("Bronze Torpedo", ProgramFixture.TextOf(W + "TorpedoSell/SellInfo/SelTorpedoInfo/Name"));
        string[] pages = { "TorpedoSell", "TorpedoSynthesis", "TorpedoGive", "TorpedoGiveRecord", "TorpedoGivePwd" };
        RankTests.OnePage(W, "TorpedoSell", pages);
        ProgramFixture.Do("click " + W + "ToggGroup/ToggSynthesis\nwait 1");
        RankTests.OnePage(W, "TorpedoSynthesis", pages);
        // Indexing the server map throws if the account holds no chips at all, which fails the
        // test.
        Assert.Equal(held[GameServer.State.TorpedoChip].ToString(), ProgramFixture.TextOf(W + "TorpedoSynthesis/SynthesisInfo/TorpedoChipInfo/Count"));
        Close();
    }

    /// <summary>
    /// Giving and buying shares need a bound phone, which a guest lacks: player1 logs in through the
    /// login screen of this PC build (login type 0) unless it is in already, and stays logged in.
    /// Its password is the server's (another test may have reset it).
    /// </summary>
    public static void InHallAsPlayerOne()
    {
        InHallAs("player1", "Player One");
    }

    // An account of the server logs in unless it is in already (its nick shows in the hall).
    public static void InHallAs(string account, string nick)
    {
        // The shown nick decides: a match skips the whole logout and login, so the account stays
        // as an earlier test left it.
        if (ProgramFixture.TextOf(ProgramFixture.UserName) == nick)
            return;
        // Set before logging out, so it is in place when the login screen comes up.
        MonoManagerBase<ClientManager, IClientManager>.instance.clientWriter.loginType = 0;
        // The portrait opens the account panel, logout asks for confirmation, and the password is
        // fetched from the server at this moment because another test may have reset it.
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/UserInfo/PortraitBG\nwait 2\n"
            + "click HallController/Windows/WindowMgr/windowList/AccountPanel_V2/window/UserBindPanel/btnLoginOut\nwait 2\n"
            + "click MainController/GlobalUI/MessageNotify/window/Icon/btnOK\nwait 3\n"
            + "type " + Login + "InputAccount " + account + "\ntype " + Login + "InputPasswd " + TestServer.Start().Find(account).Password + "\nclick " + Login + "btnLogin");
        // Login can outlast the fixed waits, so the nick is polled with a limit of 30 instead.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(ProgramFixture.UserName) == nick, 30), "no hall for " + account + ":\n" + EngineHost.Show());
    }

    [Fact]
    public void GivingByIdTakesTheSecondPasswordMovesTheTorpedoesAndIsRecorded()
    {
        _program.InHall();
        InHallAsPlayerOne();
        GameServer.Account player2 = TestServer.Start().Find("player2");
        // Read from the server before giving, because other tests give player2 torpedoes too;
        // indexing assumes player2 already holds some of 4000002.
        uint before = TestServer.Start().Torpedoes(player2)[4000002];
        Open();
        ProgramFixture.Do("toggle " + W + "ToggGroup/ToggGive\nwait 1");
        uint had = Count("TorpedoGive/GiveInfo");

        // An unknown id is rejected as soon as it is typed, before anything is given.
        ProgramFixture.Do("type " + W + "TorpedoGive/GiveInfo/GiveID/InputID 999999\nwait 1");
        Assert.True(Toasted("No player has this ID."), EngineHost.Show());

        ProgramFixture.Do("type " + W + "TorpedoGive/GiveInfo/GiveNum/Num 3\ntype " + W + "TorpedoGive/GiveInfo/GiveID/InputID " + player2.Uin + "\nwait 1\n"
            + "click " + W + "TorpedoGive/GiveInfo/BtnGive\nwait 1");
        // The confirm window looks up and shows the receiver's nick before any password is asked.
        Assert.Equal("Player Two", ProgramFixture.TextOf(Confirm + "GiveNick/Content"));
        ProgramFixture.Do("type " + Confirm + "InputPwd 654321\nclick " + Confirm + "BtnConfirm\nwait 1");
        Assert.True(Toasted("The second password is wrong."), EngineHost.Show());
        // A wrong second password must leave player2's count untouched.
        Assert.Equal(before, TestServer.Start().Torpedoes(player2)[4000002]);

        // player2, online, is told its new count.
        using (FishingTests.OtherPlayer receiver = new FishingTests.OtherPlayer("player2", player2.Password, "torpedo-tests-receiver"))
        {
            // The receiver connects before the right password goes in, so the notify it reads is
            // the one from this give; with before at 5, packageList[0].num must be 8.
            ProgramFixture.Do("type " + Confirm + "InputPwd " + GameServer.State.StartBankPassword + "\nclick " + Confirm + "BtnConfirm\nwait 1");
            Assert.Equal(before + 3, receiver.Next<FishStructs.protoPackageInfoChangeNotify>(FishStructs.MsgType.PACKAGE_INFO_CHANGE_NOTIFY).packageList[0].num);
        }
        Assert.True(Toasted("Given."), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(Confirm), EngineHost.Show());
        // The giver's shown count drops by the same 3, for example 20 to 17, and the confirm
        // window has closed.
        Assert.Equal(had - 3, Count("TorpedoGive/GiveInfo"));
        Assert.Equal(before + 3, TestServer.Start().Torpedoes(player2)[4000002]);

        // The records tab opens on the received records alone, the sent tab shows the sent alone.
        string records = W + "TorpedoGiveRecord/";
        ProgramFixture.Do("toggle " + W + "ToggGroup/ToggGiveRecord\nwait 1");
        Assert.True(ProgramFixture.Shown(records + "ReceivedView") && !ProgramFixture.Shown(records + "SendView"), EngineHost.Show());
        ProgramFixture.Do("toggle " + records + "ToggGroup/ToggSend\nwait 1");
        Assert.True(!ProgramFixture.Shown(records + "ReceivedView") && ProgramFixture.Shown(records + "SendView"), EngineHost.Show());
        // The first sent record must be this give, showing the receiver's uin and the count given
        // as a negative.
        string cell = records + "SendView/Content/TorpedoGiveRecordCell/TorpedoGiveRecordCell/";
        Assert.Equal("ID:" + player2.Uin, ProgramFixture.TextOf(cell + "ID"));
        Assert.Equal("-3", ProgramFixture.TextOf(cell + "Count"));
        Close();
    }

    private static string ModifyPassword(string old, string now)
    {
        // Builds a script for the password page, which the caller must already have toggled to;
        // the new password is typed twice to fill the confirm field.
        string pwd = W + "TorpedoGivePwd/";
        return "type " + pwd + "OldPwd " + old + "\ntype " + pwd + "NewPwd " + now + "\ntype " + pwd + "NewPwdComfirm " + now
            + "\nclick " + pwd + "BtnModify\nwait 1";
    }

    [Fact]
    public void TheSecondPasswordIsChangedWithTheOldOneAndGivesThen()
    {
        _program.InHall();
        InHallAsPlayerOne();
        GameServer.Account player2 = TestServer.Start().Find("player2");
        uint before = TestServer.Start().Torpedoes(player2)[4000002];
        Open();
        ProgramFixture.Do("toggle " + W + "ToggGroup/ToggPwd\n" + ModifyPassword("654321", "234567"));
        // A wrong old password gives a notice whose OK must be clicked before the next step.
        Assert.Equal("The storehouse password is wrong.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\n" + ModifyPassword(GameServer.State.StartBankPassword, "234567"));
        Assert.Equal("The second password is changed.", ProgramFixture.TextOf(Notify + "TextInfo/context"));

        // Giving one torpedo with the new password shows that the change took effect on the
        // server.
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntoggle " + W + "ToggGroup/ToggGive\nwait 1\ntype " + W + "TorpedoGive/GiveInfo/GiveNum/Num 1\n"
            + "type " + W + "TorpedoGive/GiveInfo/GiveID/InputID " + player2.Uin + "\nwait 1\nclick " + W + "TorpedoGive/GiveInfo/BtnGive\nwait 1\n"
            + "type " + Confirm + "InputPwd 234567\nclick " + Confirm + "BtnConfirm\nwait 1");
        Assert.True(Toasted("Given."), EngineHost.Show());
        Assert.Equal(before + 1, TestServer.Start().Torpedoes(player2)[4000002]);

        // Back to the start password, which the other tests give and store with.
        ProgramFixture.Do("toggle " + W + "ToggGroup/ToggPwd\n" + ModifyPassword("234567", GameServer.State.StartBankPassword));
        // The notice is dismissed before Close so the next test finds no dialog in the way.
        Assert.Equal("The second password is changed.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");
        Close();
    }

    [Fact]
    public void SellingNoMoreThanTheCountTakesTheTorpedoes()
    {
        _program.InHall();
        Open();
        uint had = Count("TorpedoSell/SellInfo");
        // Asking for more than is held, for example 12 + 5 = 17, is refused with a toast and the
        // field is set back to 12.
        ProgramFixture.Do("type " + W + "TorpedoSell/SellInfo/SellNum/Num " + (had + 5) + "\nwait 1");
        Assert.True(Toasted("You do not have that many."), EngineHost.Show());
        Assert.Equal(had.ToString(), EngineHost.FindPath(W + "TorpedoSell/SellInfo/SellNum/Num").GetComponent<UnityEngine.UI.InputField>().text);

        ProgramFixture.Do("type " + W + "TorpedoSell/SellInfo/SellNum/Num 2\nclick " + W + "TorpedoSell/SellInfo/BtnSell\nwait 1");
        Assert.True(Toasted("Sold."), EngineHost.Show());
        Assert.Equal(had - 2, Count("TorpedoSell/SellInfo"));
        // The server's 4000002 is compared with the sell page's count, so the default selection
        // must be that id.
        Assert.Equal(had - 2, ServerTorpedoes()[4000002]);
        Close();
    }

    [Fact]
    public void SynthesisMakesATorpedoOfItsChips()
    {
        _program.InHall();
        Open();
        ProgramFixture.Do("toggle " + W + "ToggGroup/ToggSynthesis\nwait 1");
        // The count and the chips are read before making one, and the result is checked as a
        // difference from them.
        uint had = Count("TorpedoSynthesis/SynthesisInfo");
        uint chips = ServerTorpedoes()[GameServer.State.TorpedoChip];
        ProgramFixture.Do("type " + W + "TorpedoSynthesis/SynthesisInfo/SynthesisNum/Num 1\n"
            + "click " + W + "TorpedoSynthesis/SynthesisInfo/BtnSynthesis\nwait 1");
        Assert.True(Toasted("Made."), EngineHost.Show());
        Assert.Equal(had + 1, Count("TorpedoSynthesis/SynthesisInfo"));
        // One torpedo of the default selection costs 10 chips, so a shown 30 must become 20.
        Assert.Equal((chips - 10).ToString(), ProgramFixture.TextOf(W + "TorpedoSynthesis/SynthesisInfo/TorpedoChipInfo/Count"));
        Close();
    }

    [Fact]
    public void SynthesisOfATorpedoTheChipsDoNotMakeIsRefusedBeforeItGoes()
    {
        _program.InHall();
        Open();
        uint chips = ServerTorpedoes()[GameServer.State.TorpedoChip];
        // The second cell of the synthesis list is selected, and its needed chips are shown as
        // held over 40, for example 25/40.
        ProgramFixture.Do("toggle " + W + "ToggGroup/ToggSynthesis\nwait 1\ntoggle " + W + "TorpedoSynthesis/TorpedoList/Viewport/Content/TorpedoListCell2\nwait 1");
        Assert.Equal("Silver Torpedo", ProgramFixture.TextOf(W + "TorpedoSynthesis/SynthesisInfo/SelTorpedoInfo/Name"));
        Assert.Equal(chips + "/40", ProgramFixture.TextOf(W + "TorpedoSynthesis/SynthesisInfo/Need/Need"));
        ProgramFixture.Do("type " + W + "TorpedoSynthesis/SynthesisInfo/SynthesisNum/Num 1\nclick " + W + "TorpedoSynthesis/SynthesisInfo/BtnSynthesis\nwait 1");
        // With fewer chips than needed the client refuses, and the server's unchanged chip count
        // shows that nothing was made.
        Assert.True(Toasted("Too few chips to make one."), EngineHost.Show());
        Assert.Equal(chips, ServerTorpedoes()[GameServer.State.TorpedoChip]);
        Close();
    }
}
