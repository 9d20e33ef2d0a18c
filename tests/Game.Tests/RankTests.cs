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
    private const string Windows = "HallController/Windows/WindowMgr/windowList/";
    private const string Rows = "/TableList/Viewport/Content/";

    private readonly ProgramFixture _program;

    public RankTests(ProgramFixture program)
    {
        _program = program;
    }

    // The player's place among the server's accounts by a score (0 when not on the board).
    private static int Place(System.Func<GameServer.Account, long> score)
    {
        List<GameServer.Account> ranked = TestServer.Start().Ranked(score);
        return ranked.FindIndex(a => a.Uin == DataModule<DataUser>.instance.uin) + 1;
    }

    [Fact]
    public void TheRankWindowShowsTheBoardsOfCoinsTicketsAndRewardsWithThePlayersOwnPlace()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnRank");
        string window = Windows + "RankPanel/window/";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(window + "RewardRank" + Rows + "RankItemCell/RankItem"), 10), EngineHost.Show());

        Assert.Equal("My rank: " + Place(a => a.Coin), ProgramFixture.TextOf(window + "CoinRank/Text"));
        Assert.Equal(state.Ranked(a => a.Coin)[0].Nick, ProgramFixture.TextOf(window + "CoinRank" + Rows + "RankItemCell/RankItem/Nick"));
        Assert.Equal(state.Ranked(state.Tickets)[0].Nick, ProgramFixture.TextOf(window + "TicketRank" + Rows + "RankItemCell/RankItem/Nick"));
        Assert.Equal(state.Rewards(state.Ranked(state.Rewards)[0]).ToString(), ProgramFixture.TextOf(window + "RewardRank" + Rows + "RankItemCell/RankItem/Score"));
        ProgramFixture.Do("click " + Windows + "RankPanel/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(window), EngineHost.Show());
    }
}
