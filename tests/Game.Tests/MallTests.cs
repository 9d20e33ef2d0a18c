using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The mall, recharge and packages, driven from the hall's own buttons against the stand-in
/// server: goods from the server's lists, purchases with coins or diamonds from its purse, and
/// every payment through a channel left unpaid.
/// </summary>
[Collection("Program")]
public class MallTests
{
    private const string Windows = "HallController/Windows/WindowMgr/windowList/";
    private const string Notice = "MainController/GlobalUI/MessageNotify/window/";
    private const string Diamonds = "HallController/MainPanel/TopPanel/TopList/Diamond/Diamond";

    private readonly ProgramFixture _program;

    public MallTests(ProgramFixture program)
    {
        _program = program;
    }

    private static int DiamondCount()
    {
        return int.Parse(ProgramFixture.TextOf(Diamonds));
    }

    [Fact]
    public void TheMallListsTheServersGoodsAndAPurchaseThroughThePcPayPathStaysUnpaid()
    {
        _program.InHall();
        string cell = Windows + "MallWindow/window/Content/CoinListPanel/Viewport/Content/cell/MallItem/ShopItem/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnPayment");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(cell + "ItemName") == "60,000 coins", 15), EngineHost.Show());
        Assert.Equal("6 yuan", ProgramFixture.TextOf(cell + "Black/Money/Text"));

        ProgramFixture.Do("click " + cell.TrimEnd('/') + "\nwait 1");
        Assert.Equal("Buy this item?", ProgramFixture.TextOf(Notice + "TextInfo/context"));
        ProgramFixture.Do("click " + Notice + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "Payment is not available in the PC version: nothing was paid.", 15), EngineHost.Show());
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + Windows + "MallWindow/btnClose\nwait 1");
    }

    [Fact]
    public void DiamondsTurnIntoGoldAndMoreDiamondsThanThePlayerHasAreRefused()
    {
        _program.InHall();
        string window = Windows + "DiamondToGoldWindow/window/";
        int before = DiamondCount();
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/TopList/GoldCoin/btnAdd\nwait 1\n"
            + "click " + window + "Control/BtnAdd\nclick " + window + "Control/BtnAdd");
        Assert.Equal("2万", ProgramFixture.TextOf(window + "Exchange/Gold/Count"));
        ProgramFixture.Do("click " + window + "ButtonOk");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The diamonds were exchanged for gold.", 15), EngineHost.Show());
        Assert.Equal(before - 2, DiamondCount());
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm");

        ProgramFixture.Do(string.Join("\n", Enumerable.Repeat("click " + window + "Control/BtnAdd", before - 1)));
        Assert.Equal((before - 2).ToString(), ProgramFixture.TextOf(window + "Exchange/Diamond/Count"));
        Assert.True(ProgramFixture.RunUntil(() => EngineHost.Show().Contains("tipInfo \"Not enough diamonds.\""), 2), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "DiamondToGoldWindow/btnClose\nwait 1");
    }
}
