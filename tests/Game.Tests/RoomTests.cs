using UnityEngine;
using ValbeRo;
using Xunit;

/// <summary>
/// The ways from the hall into a game room, each run through the program's own buttons against the
/// stand-in server: the game scene shows the player's seat with name and coins and the room's name,
/// and the game's exit leads back to the hall.
/// </summary>
[Collection("Program")]
public class RoomTests
{
    private const string Seats = "GameController/GameUI/UserSeatPanel/TextInfo/";
    private const string RoomName = "GameController/GameUI/ShowTextPanel/ShowNotifyMgr/ShowRoomNameMgr/RoomName/Text";
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";
    private const string Rooms = "HallController/MainPanel/RoomList/";
    private const string Login = "LoginController/MainPanel/LoginPanel/";
    private const string Vip = "HallController/Windows/WindowMgr/windowList/VipRoomPanel/";
    private const string Tables = "HallController/Windows/WindowMgr/windowList/RoomTablePanel/";

    private readonly ProgramFixture _program;

    public RoomTests(ProgramFixture program)
    {
        _program = program;
    }

    // Waits for the game scene, returns the seat (by UserSeat name) that shows the player's name.
    private static string SeatOf(string name)
    {
        string seat = null;
        ProgramFixture.RunUntil(() =>
        {
            foreach (string s in new[] { "leftTop", "rightTop", "rightBottom", "leftBottom" })
                if (ProgramFixture.TextOf(Seats + s + "/User/UserName") == name)
                    seat = s;
            return seat != null;
        }, 20);
        Assert.True(seat != null, "no seat for " + name + ":\n" + EngineHost.Show());
        return seat;
    }

    // The room that quick start picks for these coins: the one of the highest limit they meet.
    private static string RoomFor(uint coins)
    {
        return coins >= 40000 ? "Deep Sea" : coins >= 5000 ? "Coral Reef" : "Beginner Bay";
    }

    // Clicks a room of the hall's list once the list has come.
    private static void ClickRoom(int n)
    {
        string room = Rooms + "RoomItem" + n + "/back";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(room), 20), "no room list:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + room + "\nwait 2");
    }

    // The game's exit and its confirmation, back to the hall; a player back from a table of the high
    // room is shown its tables again, and closes them.
    public static void BackToHall()
    {
        ProgramFixture.Do("click GameController/GameUI/MainPanel/BtnExit\nwait 1\nclick " + Notify + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 20), "no hall after the exit:\n" + EngineHost.Show());
        if (!QWData.DataModule<QWData.DataRoomTable>.instance.IsEnterHighRoom)
            return;
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Tables + "btnClose"), 20), "no tables back in the hall:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Tables + "btnClose");
    }

    [Fact]
    public void QuickStartSeatsThePlayerInTheRoomItsCoinsMeetAndTheExitLeadsBackToTheHall()
    {
        _program.InHall();
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnStart");

        string coins = ProgramFixture.TextOf(Seats + SeatOf(name) + "/User/ScoreCount");
        Assert.Equal(RoomFor(uint.Parse(coins)), ProgramFixture.TextOf(RoomName));
        BackToHall();
        Assert.Equal(coins, QWData.DataModule<QWData.DataUser>.instance.coin.ToString());
    }

    [Fact]
    public void ARoomOfTheListWhoseLimitTheCoinsMissIsRefusedWithItsLimitAndOneWithoutALimitIsEntered()
    {
        _program.InHall();
        // The guest's coins miss the high room's limit; another test may have logged in a richer player.
        if (QWData.DataModule<QWData.DataUser>.instance.coin >= 40000)
            LogIn("click " + Login + "btnGuest");
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        ClickRoom(3);
        Assert.Equal("You need at least 4万 coins to enter this room.", ProgramFixture.TextOf(Notify + "TextInfo/context"));

        ProgramFixture.Do("click " + Notify + "Icon/btnCancel");
        ClickRoom(1);
        SeatOf(name);
        Assert.Equal("Beginner Bay", ProgramFixture.TextOf(RoomName));
        BackToHall();
    }

    [Fact]
    public void TheHighRoomIsEnteredAtTheSeatPickedFromItsTablesWhichShowAgainBackInTheHall()
    {
        _program.InHall();
        bool relogged = QWData.DataModule<QWData.DataUser>.instance.coin < 40000;
        if (relogged)
            LogIn("type " + Login + "InputAccount player2\ntype " + Login + "InputPasswd pass2\nclick " + Login + "btnLogin");
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        ClickRoom(3);
        Assert.Equal("Please choose a seat at a table.", ProgramFixture.TextOf(Notify + "TextInfo/context"));

        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Tables + "window/TableList/Content/TableItem/TableItem/UserList/rightTop/join/btnJoin"), 20), "no tables:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Tables + "window/TableList/Content/TableItem/TableItem/UserList/rightTop/join/btnJoin");
        Assert.Equal("rightTop", SeatOf(name));
        Assert.Equal("Deep Sea", ProgramFixture.TextOf(RoomName));

        Assert.True(QWData.DataModule<QWData.DataRoomTable>.instance.IsEnterHighRoom, "not at a table of the high room");
        BackToHall();
        if (relogged)
            LogIn("click " + Login + "btnGuest");
    }

    // Logs out of the hall and in again on the PC build's login screen (type 0) as the commands do.
    private static void LogIn(string commands)
    {
        MonoManagerBase<ClientManager, IClientManager>.instance.clientWriter.loginType = 0;
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/UserInfo/PortraitBG\nwait 2\n"
            + "click HallController/Windows/WindowMgr/windowList/AccountPanel_V2/window/UserBindPanel/btnLoginOut\nwait 2\n"
            + "click " + Notify + "Icon/btnOK\nwait 3\n" + commands);
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 30), "no hall after " + commands + ":\n" + EngineHost.Show());
    }

    [Fact]
    public void TheHigherRoomOfferedInTheGameIsReachedThroughTheLoadingScene()
    {
        _program.InHall();
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        ClickRoom(1);
        SeatOf(name);
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown("GameController/GameUI/RightBottomPanel/window"), 20), "no offer of a higher room:\n" + EngineHost.Show());

        ProgramFixture.Do("click GameController/GameUI/RightBottomPanel/window/Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => MonoManagerBase<LoadSceneManager, ISceneManager>.instance.curScene == SCENE.LOADING, 20), "no loading scene:\n" + EngineHost.Show());
        string coins = ProgramFixture.TextOf(Seats + SeatOf(name) + "/User/ScoreCount");
        Assert.Equal(RoomFor(uint.Parse(coins)), ProgramFixture.TextOf(RoomName));
        BackToHall();
    }

    // Opens the VIP rooms and enters the first, Golden Lagoon, agreeing to its stay time where its
    // entry is not paid yet; returns the seat the player's name shows at.
    private static string EnterVipRoom(string name)
    {
        ProgramFixture.Do("click HallController/MainPanel/VipRoom/back");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Vip + "window/Room/Viewport/Content/RoomItem/RoomItem/bg/Title") == "Golden Lagoon", 20), "no VIP rooms:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Vip + "window/Room/Viewport/Content/RoomItem/RoomItem/bg\nwait 1");
        if (ProgramFixture.TextOf(Notify + "TextInfo/context") == "You can stay 00:00:15 in this room. Enter?")
            ProgramFixture.Do("click " + Notify + "Icon/btnOK");
        return SeatOf(name);
    }

    [Fact]
    public void AVipRoomIsEnteredForItsEntryCostAndItsListShowsAgainBackInTheHall()
    {
        _program.InHall();
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        string coins = ProgramFixture.TextOf(Seats + EnterVipRoom(name) + "/User/ScoreCount");
        Assert.Equal("Golden Lagoon", ProgramFixture.TextOf(RoomName));
        BackToHall();
        Assert.Equal(coins, QWData.DataModule<QWData.DataUser>.instance.coin.ToString());
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Vip + "btnClose"), 20), "no VIP rooms back in the hall:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Vip + "btnClose");
    }

    [Fact]
    public void AVipStayWhoseTimeRunsOutEndsInTheHallWhereTheStayIsPaidAgain()
    {
        _program.InHall();
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        string seat = EnterVipRoom(name);
        Assert.StartsWith("Time left 00:", ProgramFixture.TextOf(Seats + seat + "/User/Time"));

        string quit = Vip + "subWindow/QuitVipRoomPanel/window/";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(quit + "btnConfirm"), 30), "no offer to stay again:\n" + EngineHost.Show());
        Assert.Equal("1000", ProgramFixture.TextOf(quit + "Consume/Gold/CostText1"));
        uint coins = QWData.DataModule<QWData.DataUser>.instance.coin;
        ProgramFixture.Do("click " + quit + "btnConfirm");
        Assert.Equal((coins - 1000).ToString(), ProgramFixture.TextOf(Seats + SeatOf(name) + "/User/ScoreCount"));
        BackToHall();
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Vip + "btnClose"), 20), "no VIP rooms back in the hall:\n" + EngineHost.Show());
        Assert.False(ProgramFixture.Shown(quit), "an offer to stay again after leaving:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Vip + "btnClose");
    }

    // The server refuses a VIP room the player's VIP level misses with the code's own answer: the
    // join the stay-again offer sends (which lets a VIP limit through to the server).
    [Fact]
    public void AVipRoomOverThePlayersVipLevelIsRefusedByTheServer()
    {
        _program.InHall();
        if (QWData.DataModule<QWData.DataUser>.instance.vipLevel >= 1)
            LogIn("click " + Login + "btnGuest");
        MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.joinGame(17000002);
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Notify + "Icon/btnCancel"), 20), "no refusal:\n" + EngineHost.Show());
        Assert.Equal("Your VIP level is too low for this room.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnCancel");
    }
}
