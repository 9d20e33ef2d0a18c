/*
 * Each test starts from the hall of the shared running program and checks what the hall shows,
 * through TextOf and Shown on HallController paths, against the account and room state read from
 * TestServer.Start(). Me finds the server's account of the logged-in user by the uin in DataUser,
 * so wealth, trumpets and red dots are compared with the server's own values. Some tests change
 * the server's state from outside, with a FishingTests.OtherPlayer or a server broadcast, then
 * poll with RunUntil until the hall catches up.
 */
using System;
using System.Linq;
using FishStructs;
using QWData;
using UnityEngine;
using Xunit;

/// <summary>
/// The hall's jobs, each from the running program in the hall against the stand-in server's state.
/// </summary>
[Collection("Program")]
public class HallTests
{
    private const string Buttons = "HallController/MainPanel/ButtonList/";
    private const string Windows = "HallController/Windows/WindowMgr/windowList/";

    private readonly ProgramFixture _program;

    public HallTests(ProgramFixture program)
    {
        _program = program;
    }

    private static GameServer.Account Me()
    {
        uint uin = DataModule<DataUser>.instance.uin;
        // First throws when the server holds no account with the logged-in uin.
        return TestServer.Start().Accounts().First(a => a.Uin == uin);
    }

    [Fact]
    public void ButtonsShowByTheServersSwitchesAndOpenTheirWindows()
    {
        _program.InHall();
        Assert.True(ProgramFixture.Shown(Buttons + "btnMail"), EngineHost.Show());
        Assert.True(ProgramFixture.Shown(Buttons + "btnStart"));
        // The server turns the cornucopia's switch off.
        Assert.False(ProgramFixture.Shown(Buttons + "btnCornucopia"));

        // Opens the mail window and waits a second before checking it shows, then closes it the
        // same way.
        ProgramFixture.Do("click " + Buttons + "btnMail\nwait 1");
        Assert.True(ProgramFixture.Shown(Windows + "MailPanel"), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "MailPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "MailPanel"));
    }

    [Fact]
    public void TheRoomListShowsThePlayersInTheNormalRoomsAskingAgainEveryFifteenSeconds()
    {
        _program.InHall();
        const string Count = "HallController/MainPanel/RoomList/RoomItem1/back/NoLottery/Count";
        GameServer.Room room = TestServer.Start().Rooms[0];
        // The first room item's label reads the room's online count from the server followed by "
        // online", e.g. "3 online"; 20 seconds cover one 15-second ask.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Count) == room.Online() + " online", 20), EngineHost.Show());
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "hall-tests-other"))
        {
            // A second player entering the room raises the server's count; the label must follow
            // at its next ask.
            other.Send(new IntoGameRequest { uin = other.Uin, room_id = room.Id });
            other.Next<IntoGameRespone>(MsgType.INTOGAMERESPONE);
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Count) == room.Online() + " online", 20), EngineHost.Show());
        }
    }

    [Fact]
    public void TheHallRankShowsThePlayersMostCoinsFirst()
    {
        _program.InHall();
        // The hall rank asks until it has data, and again each time it shows: as when the hall shows again.
        GameObject hallRank = EngineHost.FindPath("HallController/MainPanel/HallRank");
        hallRank.SetActive(false);
        hallRank.SetActive(true);
        // Server accounts by coins, most first; the first two rank rows must show the VIP levels
        // of the two richest, so at least two accounts are needed.
        GameServer.Account[] ranked = TestServer.Start().Accounts().OrderByDescending(a => a.Coin).ToArray();
        const string Rank = "HallController/MainPanel/HallRank/Rank/Rank";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Rank + "0/Vip/text") == ranked[0].Vip.ToString()
            && ProgramFixture.TextOf(Rank + "1/Vip/text") == ranked[1].Vip.ToString(), 10), EngineHost.Show());
    }

    [Fact]
    public void SystemAndVipBroadcastsShowInTheHallsMarquees()
    {
        _program.InHall();
        Assert.True(TestServer.Start().Broadcast(4, "System broadcast for the hall") > 0);
        TestServer.Start().Broadcast(5, "VIP broadcast for the hall");
        const string Strip = "HallController/MainPanel/Broadcast/Mask/BroadcastItem/Text";
        const string VipStrip = "HallController/MainPanel/VipBroadcast/Mask/BroadVipItem/Text";
        // Each flag stays true once seen, since the marquee items change text as messages scroll
        // by; a missing text counts as empty.
        bool system = false, vip = false;
        ProgramFixture.RunUntil(() =>
        {
            system |= (ProgramFixture.TextOf(Strip) ?? "").Contains("System broadcast for the hall");
            vip |= (ProgramFixture.TextOf(VipStrip) ?? "").Contains("VIP broadcast for the hall");
            return system && vip;
        }, 40);
        Assert.True(system && vip, "system " + system + ", vip " + vip + ":\n" + EngineHost.Show());
    }

    [Fact]
    public void TrumpetMessagesOfTwoPlayersAreSeenByBothAndNoneIsSentDuringTheCoolDown()
    {
        _program.InHall();
        const string Window = Windows + "TrumpetWindow/window/";
        const string Notify = "MainController/GlobalUI/MessageNotify/window/";
        // Trumpets the server holds before sending; one send must take exactly one.
        uint trumpets = Me().Trumpet;
        // The text everyone receives: the nick, a colon and the message.
        string mine = DataModule<DataUser>.instance.nick + ": Fish ahoy";
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "hall-tests-trumpet"))
        {
            // Opens the trumpet window, types the message and sends it.
            ProgramFixture.Do("click HallController/MainPanel/Trumpet/BtnTrumpet\nwait 1\ntype " + Window + "Msg Fish ahoy\nclick " + Window + "BtnSend\nwait 1");
            // The notice after a send must be the LanguageManager text for 160014.
            Assert.Equal(ValbeRo.LanguageManager.getValue(160014), ProgramFixture.TextOf(Notify + "TextInfo/context"));
            Assert.Equal((trumpets - 1).ToString(), ProgramFixture.TextOf(Window + "BtnSend/TrumpetCount"));
            Assert.Equal(mine, other.Next<SystemBroadcastRespone>(MsgType.SYSTEMBROADCASTRESPONE).data);
            // A second message during the cool-down is not sent.
            ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + Window + "Msg Again\nclick " + Window + "BtnSend\nwait 1");
            // Only the part before the first '{' is compared, so values filled into the text do
            // not matter.
            Assert.StartsWith(ValbeRo.LanguageManager.getValue(126001).Split('{')[0], ProgramFixture.TextOf(Notify + "TextInfo/context"));
            ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");
            // The server still counts one trumpet spent, so the refused send cost nothing.
            Assert.Equal(trumpets - 1, Me().Trumpet);

            other.Send(new protoSendBroadcastRequest { uin = other.Uin, msg = "Nets out" });
            // The other player's send is accepted with result 0 and comes back to it as a
            // broadcast.
            Assert.Equal(0, other.Next<protoSendBroadcastResponse>(MsgType.SEND_BROADCAST_RESPONSE).result);
            string theirs = other.Next<SystemBroadcastRespone>(MsgType.SYSTEMBROADCASTRESPONE).data;
            Assert.EndsWith(": Nets out", theirs);
            // The other's message scrolls on the trumpet's marquee after the program's own.
            Transform marquee = EngineHost.FindPath("HallController/MainPanel/Trumpet/Mask").transform;
            // True when any Text under the trumpet marquee's mask contains the given text.
            Func<string, bool> scrolled = text => marquee.GetComponentsInChildren<UnityEngine.UI.Text>().Any(t => t.text.Contains(text));
            Assert.True(scrolled(mine));
            Assert.True(ProgramFixture.RunUntil(() => scrolled(theirs), 30), EngineHost.Show());
        }
        // Closes the trumpet window after the second player is gone.
        ProgramFixture.Do("click " + Windows + "TrumpetWindow/btnClose\nwait 1");
    }

    [Fact]
    public void RedDotsShowWhereTheServerMarksAndClearWhenRead()
    {
        _program.InHall();
        GameServer.Account me = Me();
        // A dot stands under the button's RedDot anchor.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Buttons + "btnFreeCoin/RedDot/RedDot") == (me.RedPoints[(3, 102)] == 1), 20), EngineHost.Show());

        // Opening and closing the free coin panel clears the dot, and the server's entry must then
        // drop to 0.
        ProgramFixture.Do("click " + Buttons + "btnFreeCoin\nwait 1\nclick " + Windows + "FreeCoinPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Buttons + "btnFreeCoin/RedDot/RedDot"));
        Assert.True(ProgramFixture.RunUntil(() => me.RedPoints[(3, 102)] == 0, 20));
    }

    [Fact]
    public void TheHeadOpensTheAccountsInfoAndTheTopShowsItsWealth()
    {
        _program.InHall();
        GameServer.Account me = Me();
        const string Top = "HallController/MainPanel/TopPanel/";
        // Coins and diamonds are formatted with the program's own GlobalTool.formateMoney, so the
        // texts compare equal however it groups digits.
        Assert.Equal(GlobalTool.formateMoney(me.Coin), ProgramFixture.TextOf(Top + "TopList/GoldCoin/Coin"));
        Assert.Equal(GlobalTool.formateMoney(me.Diamond), ProgramFixture.TextOf(Top + "TopList/Diamond/Diamond"));
        Assert.Equal(me.Vip.ToString(), ProgramFixture.TextOf(Top + "UserInfo/Vip/VipLevel"));

        // The portrait opens the account window, whose panel shows the server's nick and "ID:"
        // followed by the uin.
        ProgramFixture.Do("click " + Top + "UserInfo/PortraitBG\nwait 1");
        const string Info = Windows + "AccountPanel_V2/window/UserBindPanel/";
        Assert.Equal(me.Nick, ProgramFixture.TextOf(Info + "Name/content"));
        Assert.Equal("ID:" + me.Uin, ProgramFixture.TextOf(Info + "ID/content"));
        ProgramFixture.Do("click " + Windows + "AccountPanel_V2/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "AccountPanel_V2"));
    }
}
