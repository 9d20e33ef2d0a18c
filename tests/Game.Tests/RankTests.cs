using System.Collections.Generic;
using QWData;
using UnityEngine;
using Xunit;

/// <summary>
/// Ranks and competitions from the hall's own buttons, against the stand-in server of this process.
/// </summary>
[Collection("Program")]
public class RankTests
{
    /// <summary>
    /// Windows is the path prefix of the hall's window list; Rows leads from a board to the rows of
    /// its table.
    /// </summary>
    private const string Windows = "HallController/Windows/WindowMgr/windowList/";
    private const string Rows = "/TableList/Viewport/Content/";

    /// <summary>
    /// The one program shared by the whole collection; the tests only reach it through InHall.
    /// </summary>
    private readonly ProgramFixture _program;

    public RankTests(ProgramFixture program)
    {
        _program = program;
    }

    // The player's place among the server's accounts by a score (0 when not on the board).
    private static int Place(System.Func<GameServer.Account, long> score)
    {
        // Ranked gives the accounts ordered by the score function. FindIndex returns -1 when the
        // player is absent, so adding 1 gives 0 off the board and 1 for the top account.
        List<GameServer.Account> ranked = TestServer.Start().Ranked(score);
        return ranked.FindIndex(a => a.Uin == DataModule<DataUser>.instance.uin) + 1;
    }

    // Asserts that of a window's pages (paths below it) only the one chosen shows.
    internal static void OnePage(string window, string chosen, params string[] pages)
    {
        // Each page must be shown exactly when it is the chosen one. The failure message carries
        // the scene dump from EngineHost.Show.
        foreach (string page in pages)
            Assert.True(ProgramFixture.Shown(window + page) == (page == chosen), chosen + " chosen:\n" + EngineHost.Show());
    }

    // Each tab of the rank window and of the multiple rank shows its own board alone, with its ranks.
    [Fact]
    public void TheRankWindowsShowOneBoardAtATimeEachWithItsOwnRanks()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        string window = Windows + "RankPanel/window/";
        string[] boards = { "CoinRank", "TicketRank", "RewardRank" };
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnRank");
        // The coin board fills from a server reply, so the test waits up to 20 for its first row
        // before reading anything.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(window + "CoinRank" + Rows + "RankItemCell/RankItem"), 20), EngineHost.Show());
        OnePage(window, "CoinRank", boards);
        // The coin tab's own label must match the player's place computed from the server's coin
        // ranking.
        Assert.Equal("My rank: " + Place(a => a.Coin), ProgramFixture.TextOf(window + "CoinRank/Text"));
        Assert.Equal(state.Ranked(a => a.Coin)[0].Nick, ProgramFixture.TextOf(window + "CoinRank" + Rows + "RankItemCell/RankItem/Nick"));
        // The last row, below the board's area, comes in by a drag on the list, filled.
        List<GameServer.Account> coins = state.Ranked(a => a.Coin);
        // The row index here is coins.Count, which names the last row. Before the list scrolls,
        // that row has no text.
        string last = window + "CoinRank" + Rows + "RankItemCell[" + coins.Count + "]/RankItem/Nick";
        Assert.Null(ProgramFixture.TextOf(last));
        // A drag of 2000 pixels in y on the table list, then a one-second wait, brings the last
        // row into view and fills it.
        ProgramFixture.Do("drag " + window + "CoinRank/TableList 0 2000\nwait 1");
        Assert.Equal(coins[coins.Count - 1].Nick, ProgramFixture.TextOf(last));
        ProgramFixture.Do("click " + window + "ToggleGroup/ToggTicket");
        // The ticket board fills asynchronously, so the test waits until its top name equals the
        // top of the server's ticket ranking.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(window + "TicketRank" + Rows + "RankItemCell/RankItem/Nick") == state.Ranked(state.Tickets)[0].Nick, 15), EngineHost.Show());
        OnePage(window, "TicketRank", boards);
        ProgramFixture.Do("click " + window + "ToggleGroup/ToggReward");
        // The reward board shows scores: its first row's Score must be the reward value of the
        // account the server ranks first by reward.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(window + "RewardRank" + Rows + "RankItemCell/RankItem/Score") == state.Rewards(state.Ranked(state.Rewards)[0]).ToString(), 15), EngineHost.Show());
        OnePage(window, "RewardRank", boards);
        ProgramFixture.Do("click " + window + "RewardRank/BtnReward\nwait 1");
        // BtnReward opens a RewardPanel beside the rank window. It is closed before the rank
        // window itself.
        Assert.True(ProgramFixture.Shown(Windows + "RankPanel/RewardPanel"), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "RankPanel/RewardPanel/btnClose\nclick " + Windows + "RankPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(window), EngineHost.Show());

        // The multiple rank opens from the hall on its diamond board (type 21).
        window = Windows + "MultipleRankWindow/window/";
        boards = new[] { "GoldRank", "TicketRank", "GainGoldRank", "BarbetteRank", "LevelRank", "RewardRank" };
        string first = "TableList/Viewport/Content/MultipleRankItem/MultipleRankItem/";
        ProgramFixture.Do("click HallController/MainPanel/HallRank");
        // The multiple rank opens on BarbetteRank, the diamond board. The test waits until MyRank
        // shows the player's place by diamonds.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(window + "BarbetteRank/MyRank") == Place(a => a.Diamond).ToString(), 20), EngineHost.Show());
        OnePage(window, "BarbetteRank", boards);
        Assert.Equal(state.Ranked(a => a.Diamond)[0].Nick, ProgramFixture.TextOf(window + "BarbetteRank/" + first + "Name"));
        ProgramFixture.Do("click " + window + "ToggleGroup/ToggGold");
        // After the gold toggle, the board switches to the coin ranking and MyRank follows it.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(window + "GoldRank/MyRank") == Place(a => a.Coin).ToString(), 20), EngineHost.Show());
        OnePage(window, "GoldRank", boards);
        Assert.Equal(state.Ranked(a => a.Coin)[0].Nick, ProgramFixture.TextOf(window + "GoldRank/" + first + "Name"));
        ProgramFixture.Do("click " + Windows + "MultipleRankWindow/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(window), EngineHost.Show());
    }

    // The VIP table holds the levels the server's accounts have: player2's (5) shows its perk.
    // Player1, whom other tests log in, is logged in again after.
    [Fact]
    public void TheArenaDetailShowsThePerkOfTheVipLevelTheAccountHolds()
    {
        _program.InHall();
        // Logs in as player2, whose VIP level 5 gives the expected perk text.
        TorpedoTests.InHallAs("player2", "Player Two");
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnArena\nwait 1\nclick " + Windows + "ArenaWindow/window/ArenaRooms/RoomList/DeepRoom\nwait 1");
        Assert.Equal("VIP 5: fish worth x1.05", ProgramFixture.TextOf(Windows + "ArenaRoomDetailPanel/window/RoomInfo/bg/text"));
        ProgramFixture.Do("click " + Windows + "ArenaRoomDetailPanel/btnClose\nclick " + Windows + "ArenaWindow/btnClose\nwait 1");
        // Restores player1, since the other tests expect that account in the hall.
        TorpedoTests.InHallAsPlayerOne();
    }

    [Fact]
    public void AnArenaRoomShowsItsRewardsAndRanksAndPaysYesterdaysFirstPlaceOnce()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        GameServer.Account me = state.FindByUin(DataModule<DataUser>.instance.uin);
        // Puts the player 10000 above player2's score under this arena key, which makes the player
        // first on yesterday's board for the deep room.
        state.AddScore("arena:16781570:0", me, 10000 + state.Score("arena:16781570:0", state.Find("player2")));
        // The coin balance is recorded before the claim, to measure what the reward pays.
        long coin = me.Coin;
        string detail = Windows + "ArenaRoomDetailPanel/window/RoomInfo/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnArena\nwait 1\n"
            + "click " + Windows + "ArenaWindow/window/ArenaRooms/RoomList/DeepRoom");
        // Yesterday's rank fills from the server; the wait ends once the player's own label reads
        // 1.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(detail + "RankInfoYestoday/Label/PlayerRankLabel") == "1", 20), EngineHost.Show());
        Assert.Equal("Place 1", ProgramFixture.TextOf(detail + "RuleView/Viewport/Container/CellContainer/ArenaDetailRuleCell/rank"));
        Assert.Equal(me.Nick, ProgramFixture.TextOf(detail + "RankInfoYestoday" + Rows + "ArenaRankItem/ArenaRankItem/Name"));

        // The first claim shows the taken notice and relabels the button as Taken.
        ProgramFixture.Do("click " + detail + "RankInfoYestoday/Label/BtnGetReward\nwait 1");
        Assert.Equal("The reward has been taken.", ProgramFixture.TextOf("MainController/GlobalUI/MessageNotify/window/TextInfo/context"));
        Assert.Equal("Taken", ProgramFixture.TextOf(detail + "RankInfoYestoday/Label/BtnGetReward/text"));
        // A second click after Taken must pay nothing more. The single 20000 gain checked next
        // proves the reward was paid once.
        ProgramFixture.Do("click " + detail + "RankInfoYestoday/Label/BtnGetReward\nwait 1");
        Assert.Equal(coin + 20000, me.Coin);
        ProgramFixture.Do("click " + Windows + "ArenaRoomDetailPanel/btnClose\nclick " + Windows + "ArenaWindow/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "ArenaWindow/window"), EngineHost.Show());
    }
    /// <summary>
    /// Matches is the match panel's window; FirstMatch leads from one of its tabs to that tab's
    /// first match cell.
    /// </summary>
    private const string Matches = Windows + "MatchPanel/window/";
    private const string FirstMatch = "/TableList/Viewport/Content/MatchCell/MatchCell/";

    [Fact]
    public void AMatchOpenForSignUpTakesItsCostOnceConfirmedAndJoinsThePlayersOwnMatches()
    {
        _program.InHall();
        GameServer.Account me = TestServer.Start().FindByUin(DataModule<DataUser>.instance.uin);
        long coin = me.Coin;
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnMatch\nwait 1");
        // The first Elite match is not open for sign-up, while the first Especially match is.
        Assert.Equal("Not open", ProgramFixture.TextOf(Matches + "Elite" + FirstMatch + "BtnSignUp/text"));
        Assert.Equal("Sign up", ProgramFixture.TextOf(Matches + "Especially" + FirstMatch + "BtnSignUp/text"));

        ProgramFixture.Do("click " + Matches + "Especially" + FirstMatch + "BtnSignUp\nwait 1");
        // Signing up first asks for confirmation with the cost. Nothing is paid before btnOK.
        Assert.Equal("Pay 2000 coins to sign up?", ProgramFixture.TextOf("MainController/GlobalUI/MessageNotify/window/TextInfo/context"));
        ProgramFixture.Do("click MainController/GlobalUI/MessageNotify/window/Icon/btnOK");
        // Confirming adds Grand Cup to the player's own matches (MyGame) once the server answers.
        // The match notify window shows as well.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Matches + "MyGame" + FirstMatch + "matcNamebg/text") == "Grand Cup", 20), EngineHost.Show());
        Assert.True(ProgramFixture.Shown("MainController/GlobalUI/GlobalWindowManger/windowList/MatchNotifyWindow/window"), EngineHost.Show());
        Assert.Equal("Signed up", ProgramFixture.TextOf(Matches + "Especially" + FirstMatch + "BtnSignUp/text"));
        // The sign-up count becomes 1 out of 200, and the server takes exactly the 2000 coins
        // asked.
        Assert.Equal("1/200", ProgramFixture.TextOf(Matches + "Especially" + FirstMatch + "People/Score"));
        Assert.Equal(coin - 2000, me.Coin);

        // After a 2.5-second wait and the panel's close, neither the match notify window nor the
        // match panel remains shown.
        ProgramFixture.Do("wait 2.5\nclick " + Windows + "MatchPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown("MainController/GlobalUI/GlobalWindowManger/windowList/MatchNotifyWindow/window"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(Matches), EngineHost.Show());
    }

    [Fact]
    public void AMatchPlayedShowsItsRulesItsRankWithPrizesAndItsRewards()
    {
        _program.InHall();
        string detail = Windows + "MatchDetailPanel/window/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnMatch\nwait 1\nclick " + Matches + "Quick" + FirstMatch + "Btn");
        // The rules and the first rank row's reward both arrive from the server. The test waits
        // until neither text is empty before checking them.
        Assert.True(ProgramFixture.RunUntil(() => !string.IsNullOrEmpty(ProgramFixture.TextOf(detail + "Explain/TableList/Viewport/Container/Rule/text"))
            && !string.IsNullOrEmpty(ProgramFixture.TextOf(detail + "Rank" + Rows + "MatchDetailRankCell/MatchDetailRankCell/reward")), 10), EngineHost.Show());
        Assert.Equal("Quick Cup", ProgramFixture.TextOf(detail + "Explain/text"));
        Assert.Equal("Sign up before the cup begins; score the most in ten minutes of play.", ProgramFixture.TextOf(detail + "Explain/TableList/Viewport/Container/Rule/text"));
        Assert.Equal("Player Two", ProgramFixture.TextOf(detail + "Rank" + Rows + "MatchDetailRankCell/MatchDetailRankCell/Name"));
        Assert.Equal("10000 coins", ProgramFixture.TextOf(detail + "Rank" + Rows + "MatchDetailRankCell/MatchDetailRankCell/reward"));
        // The reward tab's first row is for place 1.
        Assert.Equal("Place 1", ProgramFixture.TextOf(detail + "Reward" + Rows + "MatchDetailRewardCell/MatchDetailRewardCell/RankLabel"));

        ProgramFixture.Do("click " + Windows + "MatchDetailPanel/btnClose\nclick " + Windows + "MatchPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Matches), EngineHost.Show());
    }
    [Fact]
    public void TheHallsActivityButtonShowsThePointsRaceRunning()
    {
        _program.InHall();
        // The server must have a points race running for the activity button's tip to appear.
        Assert.True(TestServer.Start().PointsRaceNow() > 0);
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown("HallController/MainPanel/ButtonList/btnActivety/TipsItem"), 20), EngineHost.Show());
    }
    private const string GameUI = "GameController/GameUI/";

    // The game's exit and its confirmation, back to the hall.
    private static void ExitToHall()
    {
        // Leaving a game takes the exit button and then the confirmation's OK.
        ProgramFixture.Do("click " + GameUI + "MainPanel/BtnExit\nwait 1\nclick MainController/GlobalUI/MessageNotify/window/Icon/btnOK");
        // The hall is back once the path named by UserName shows again, waited for up to 20.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 20), "no hall after the exit:\n" + EngineHost.Show());
    }

    [Fact]
    public void AnArenaRoomIsEnteredFromTodaysRankWithoutTheMatchPanels()
    {
        _program.InHall();
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnArena\nwait 1\nclick " + Windows + "ArenaWindow/window/ArenaRooms/RoomList/MidRoom\nwait 1\n"
            + "click " + Windows + "ArenaRoomDetailPanel/window/RoomInfo/RankInfoToday/Label/BtnEnterGame");
        // Entering from today's rank puts the player in the arena room. The game's room name
        // banner confirms which room it is.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(GameUI + "ShowTextPanel/ShowNotifyMgr/ShowRoomNameMgr/RoomName/Text") == "Arena Shallows", 20), EngineHost.Show());
        // In an arena room, MatchRankPanel is present but neither its RankWindow nor the points
        // race rank window shows.
        Assert.True(ProgramFixture.Shown(GameUI + "MatchRankPanel"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(GameUI + "MatchRankPanel/RankWindow"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(GameUI + "PointsRaceRankPanel/Window"), EngineHost.Show());
        ExitToHall();
        Assert.False(ProgramFixture.Shown(Windows + "ArenaWindow/window"), EngineHost.Show());
    }

    [Fact]
    public void AMatchSignedUpForIsReadyInItsLastMinuteAndEnteredFromItsPromptAndPlayedWithItsRankAndCountDown()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        // A match that begins 63 seconds from now. Within the 15-second wait below, it enters its
        // last minute, when the Enter button and prompt appear.
        GameServer.Match soon = new GameServer.Match { Room = 16781826, Schedule = 204, Type = 8, Name = "Elite Dash", Cost = 100, Begin = System.DateTime.Now.AddSeconds(63) };
        // The match is added under a lock on the list. The finally removes it the same way, so
        // later tests do not see it even when an assertion fails.
        lock (state.Matches) state.Matches.Add(soon);
        try
        {
            ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnMatch\nwait 1\nclick " + Matches + "Elite" + FirstMatch + "BtnSignUp\nwait 1\n"
                + "click MainController/GlobalUI/MessageNotify/window/Icon/btnOK");
            // Once signed up and inside the last minute, the sign-up button reads Enter and the
            // entry prompt is up.
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Matches + "Elite" + FirstMatch + "BtnSignUp/text") == "Enter", 15), EngineHost.Show());
            Assert.Equal("Your match is about to begin. Enter now?", ProgramFixture.TextOf("MainController/GlobalUI/MessageNotify/window/TextInfo/context"));
            // Confirming the prompt enters the match room, where the rank window and the ready
            // countdown show and the game's match button is hidden.
            ProgramFixture.Do("click MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm");
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(GameUI + "MatchRankPanel/RankWindow"), 20), EngineHost.Show());
            Assert.True(ProgramFixture.Shown(GameUI + "MatchRankPanel/ReadyWindow/CountDown/NO1"), EngineHost.Show());
            // The banner reads Elite Cup, not the Elite Dash name given to the added match.
            Assert.Equal("Elite Cup", ProgramFixture.TextOf(GameUI + "ShowTextPanel/ShowNotifyMgr/ShowRoomNameMgr/RoomName/Text"));
            Assert.False(ProgramFixture.Shown(GameUI + "MainPanel/BtnMatch"), EngineHost.Show());
            ExitToHall();
            Assert.False(ProgramFixture.Shown(Matches), EngineHost.Show());
        }
        finally
        {
            lock (state.Matches) state.Matches.Remove(soon);
        }
    }
    [Fact]
    public void ThePointsRacePageShowsItsRuleItsPrizesAndTheRankOfTheRaceRunWithItsPrizes()
    {
        _program.InHall();
        string page = Windows + "ActivityPanel_V2/window/PanelContainer/PointsRace/";
        string history = Windows + "ActivityPanel_V2/subWindow/PointsRaceHistoryWindow/";
        string cell = history + "window/HistoryList/RankList/Content/PointsRaceHistoryCell/PointsRaceHistoryCell/";
        ActivityTests.OpenActivity("Points race");
        // The page is ready when its first prize cell and its rule text both hold the server's
        // values.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(page + "Viewport/Container/CellContainer/PointsRacePrizeCell/Reward") == "6000 coins"
            && ProgramFixture.TextOf(page + "Viewport/Container/RuleTxt") == GameServer.State.PointsRaceRule, 10), EngineHost.Show());

        // The history opens on the race running; the one before it was run yesterday.
        ProgramFixture.Do("click " + page + "btnHistory\nwait 1\nclick " + history + "window/TimeSelect/BtnLeft");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(cell + "Name") == "Player One", 20), EngineHost.Show());
        // The first history row is Player One's, with the 6000-coin prize.
        Assert.Equal("6000 coins", ProgramFixture.TextOf(cell + "Prize"));
        ProgramFixture.Do("click " + history + "btnClose\nwait 1\nclick " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Windows + "ActivityPanel_V2/window"), EngineHost.Show());
    }
}
