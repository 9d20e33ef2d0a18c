using System.Collections.Generic;
using QWData;
using UnityEngine;
using Xunit;

/// <summary>
/// The auction window of the hall (btnAuction): the goods and their shares, buying shares, the
/// drawn rounds and the delivery address, against the stand-in server's auction.
/// </summary>
[Collection("Program")]
public class AuctionTests
{
    private const string Window = "HallController/Windows/WindowMgr/windowList/AuctionWindow/";
    /// <summary>
    /// The first good's cell in the mall list; Detail is the purchase page that opens when that
    /// cell is clicked.
    /// </summary>
    private const string Cell = Window + "window/IndianaShop/TableList/Viewport/Content/AuctionWindowMallCell/AuctionWindowMallCell/IndianaShop/";
    private const string Detail = Window + "window/IndianaShop/Detail/Deepsea22/bg/";
    private const string Info = Window + "window/Information/";
    private const string Tabs = Window + "window/ToggleGroup/";
    /// <summary>
    /// Context is the text of the global message box, and Dismiss closes that box.
    /// </summary>
    private const string Context = "MainController/GlobalUI/MessageNotify/window/TextInfo/context";
    private const string Dismiss = "click MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm\nwait 1";

    private readonly ProgramFixture _program;

    public AuctionTests(ProgramFixture program)
    {
        _program = program;
    }

    // A winner without an address is shown the address tab first: the mall's tab is chosen again.
    private static void Open()
    {
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnAuction\nwait 2\nclick " + Tabs + "ToggIndianaShop\nwait 1");
        // The failure message names the missing goods and adds EngineHost.Show().
        Assert.True(ProgramFixture.Shown(Cell + "ItemName"), "no auction goods:\n" + EngineHost.Show());
    }

    private static void Close()
    {
        ProgramFixture.Do("click " + Window + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Window + "window"), "the auction window stays open:\n" + EngineHost.Show());
    }

    // The first good on auction (Gold Torpedo), as the server has it now.
    private static GameServer.AuctionLot Gold()
    {
        // Reads the lot again on every call, so it follows draws and purchases; if the server
        // lists no lots, the indexer throws.
        return TestServer.Start().AuctionLots()[0];
    }

    [Fact]
    public void TheMallListsTheGoodsWithTheSharesSold()
    {
        _program.InHall();
        Open();
        GameServer.AuctionLot lot = Gold();
        Assert.Equal("Gold Torpedo", ProgramFixture.TextOf(Cell + "ItemName"));
        // The slider shows shares sold over shares in all; for example, 40 of 100 gives "40/100".
        Assert.Equal(lot.CurrentShare + "/" + lot.TotalShare, ProgramFixture.TextOf(Cell + "Slider/Text"));
        Close();
    }

    [Fact]
    public void BuyingSharesTakesTheirCoinsAndMoreThanAreLeftIsRefused()
    {
        _program.InHall();
        // The test works on the server account player1, whose coins must then match the hall's at
        // the end.
        TorpedoTests.InHallAsPlayerOne();
        GameServer.Account player1 = TestServer.Start().Find("player1");
        Open();
        GameServer.AuctionLot lot = Gold();
        uint mine = lot.SharesOf(player1);
        long coin = player1.Coin;
        // Asks for one share more than are left; for example, with 100 in all and 40 sold, 61 is
        // asked for. The player's shares must not change.
        ProgramFixture.Do("click " + Cell + "\nwait 1\ntype " + Detail + "ExchangeNum " + (lot.TotalShare - lot.CurrentShare + 1) + "\nclick " + Detail + "ButtonDetermine\nwait 1");
        Assert.Equal("Not that many shares are left.", ProgramFixture.TextOf(Context));
        Assert.Equal(mine, lot.SharesOf(player1));

        // One share costs lot.Price coins, as the coin check below shows.
        ProgramFixture.Do(Dismiss + "\ntype " + Detail + "ExchangeNum 1\nclick " + Detail + "ButtonDetermine\nwait 1");
        Assert.Equal("The shares are yours.", ProgramFixture.TextOf(Context));
        Assert.Equal(mine + 1, lot.SharesOf(player1));
        Assert.Equal(coin - lot.Price, player1.Coin);
        // The client's coins update after the server's, so the test polls for them.
        Assert.True(ProgramFixture.RunUntil(() => DataModule<DataUser>.instance.coin == player1.Coin, 5), "the hall's coins stay " + DataModule<DataUser>.instance.coin);
        // Intext shows how many shares the player holds.
        Assert.Equal((mine + 1).ToString(), ProgramFixture.TextOf(Detail + "Intext"));
        Assert.Equal(lot.CurrentShare + "/" + lot.TotalShare, ProgramFixture.TextOf(Cell + "Slider/Text"));
        ProgramFixture.Do(Dismiss + "\nclick " + Window + "window/IndianaShop/Detail/ButtonBack");
        Close();
    }

    // The other players buy the shares left; once the round is drawn, it is listed with its winner.
    [Fact]
    public void ASoldOutRoundIsDrawnAfterItsCountdownAndListedWithItsWinner()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        GameServer.AuctionLot lot = Gold();
        // Each player gets coins for SingleShare shares and buys the smaller of what is left and
        // what SingleShare still allows them. For example, with 10 in all, 4 sold and SingleShare
        // 5, player2 holding none buys 5, and player1 holding 1 buys the last 1.
        foreach (string name in new[] { "player2", "player1" })
        {
            GameServer.Account a = state.Find(name);
            a.Coin += lot.Price * lot.SingleShare;
            uint left = lot.TotalShare - lot.CurrentShare;
            // Buying is skipped once nothing is left.
            if (left > 0)
                Assert.Equal(GameServer.State.ShareOk, state.BuyShares(a, lot.ItemId, lot.Periods, System.Math.Min(left, lot.SingleShare - lot.SharesOf(a))));
        }
        Open();
        // The window must report the lot as sold out before the draw.
        Assert.Equal("Sold out", ProgramFixture.TextOf(Cell + "Slider/Text"));
        Close();

        // lot was read before the draw and names the round that sold out; the test waits, up to
        // the server's countdown plus 5, for a later round.
        Assert.True(ProgramFixture.RunUntil(() => Gold().Periods > lot.Periods, GameServer.State.AuctionCountDown + 5), "no draw");
        Open();
        // The new round starts with no shares sold.
        Assert.Equal("0/" + lot.TotalShare, ProgramFixture.TextOf(Cell + "Slider/Text"));
        ProgramFixture.Do("click " + Tabs + "ToggRecord\nwait 1");
        string publish = Window + "window/Record/Publish/TableList/Viewport/Content/AuctionWindowHistoryPublishCell/AuctionWindowHistoryPublishCell/bg/";
        Assert.Equal("Round " + lot.Periods, ProgramFixture.TextOf(publish + "Stage"));
        Assert.Equal(lot.Winner.Nick, ProgramFixture.TextOf(publish + "GainerName"));
        Close();
    }

    // A round under way that the player holds shares of is listed with the lot's shares.
    [Fact]
    public void TheRecordOfRoundsUnderWayShowsTheLotsShares()
    {
        _program.InHall();
        TorpedoTests.InHallAsPlayerOne();
        GameServer.State state = TestServer.Start();
        GameServer.Account player1 = state.Find("player1");
        // An earlier test may have sold the lot out with its draw still pending, so the test waits
        // for a round with shares left.
        Assert.True(ProgramFixture.RunUntil(() => Gold().CurrentShare < Gold().TotalShare, GameServer.State.AuctionCountDown + 15), "no round under way");
        GameServer.AuctionLot lot = Gold();
        // If player1 holds no share of this round, one share's coins are added first so the
        // purchase cannot fail for lack of coins.
        if (lot.SharesOf(player1) == 0)
        {
            player1.Coin += lot.Price;
            Assert.Equal(GameServer.State.ShareOk, state.BuyShares(player1, lot.ItemId, lot.Periods, 1));
        }
        Open();
        ProgramFixture.Do("click " + Tabs + "ToggRecord");
        string cell = Window + "window/Record/OnGoing/TableList/Viewport/Content/AuctionWindowHistoryCell/AuctionWindowHistoryCell/bg/";
        // The record loads after the tab click, which has no wait, so the text is polled.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(cell + "Totaltext") == lot.TotalShare + " shares in all", 15), EngineHost.Show());
        Assert.Equal((lot.TotalShare - lot.CurrentShare) + " shares left", ProgramFixture.TextOf(cell + "OnGoing/SurplusText"));
        Close();
    }

    [Fact]
    public void TheHelpShowsTheServersRules()
    {
        _program.InHall();
        Open();
        ProgramFixture.Do("click " + Window + "window/IndianaShop/ButtonHelp\nwait 1");
        // The help must quote the server's countdown.
        Assert.Contains("drawn after " + GameServer.State.AuctionCountDown + " seconds", ProgramFixture.TextOf(Window + "HelpWindow/window/Scroll View/Viewport/Content/Text"));
        ProgramFixture.Do("click " + Window + "HelpWindow/btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Window + "HelpWindow"), EngineHost.Show());
        Close();
    }

    [Fact]
    public void TheDeliveryAddressIsCheckedAndKept()
    {
        _program.InHall();
        Open();
        // A five-digit phone number is refused while the other fields are valid.
        ProgramFixture.Do("click " + Tabs + "ToggInformation\nwait 1\ntype " + Info + "Phone 12345\ntype " + Info + "Name Ann\ntype " + Info + "code 100000\ntype " + Info + "Address 1 Sea Road\n"
            + "click " + Info + "BtnConfirm\nwait 1");
        Assert.Equal("Enter a phone number.", ProgramFixture.TextOf(Context));

        ProgramFixture.Do(Dismiss + "\ntype " + Info + "Phone 13900000000\nclick " + Info + "BtnConfirm\nwait 1");
        Assert.Equal("The address is saved.", ProgramFixture.TextOf(Context));
        GameServer.State state = TestServer.Start();
        // The server gives the address in the order phone, code, address, name, which differs from
        // the order typed.
        Assert.Equal(new[] { "13900000000", "100000", "1 Sea Road", "Ann" }, state.Address(state.FindByUin(DataModule<DataUser>.instance.uin)));
        ProgramFixture.Do(Dismiss);
        Close();
    }

    // Each tab shows its own panel and hides the one shown before.
    [Fact]
    public void TheTabsShowOnePanelAtATime()
    {
        _program.InHall();
        Open();
        // Tabs are clicked in an order other than the panels' own, so each click moves away from a
        // different panel. Ending on IndianaShop leaves the mall shown before Close.
        string[] panels = { "IndianaShop", "Record", "Newest", "Information" };
        foreach (string tab in new[] { "Newest", "Record", "Information", "IndianaShop" })
        {
            ProgramFixture.Do("click " + Tabs + "Togg" + tab + "\nwait 1");
            foreach (string panel in panels)
                Assert.True(ProgramFixture.Shown(Window + "window/" + panel) == (panel == tab), tab + " chosen:\n" + EngineHost.Show());
        }
        Close();
    }
}
