/*
 * Each test drives a shop or reward window from the hall's own buttons, waits with
 * ProgramFixture.RunUntil for the server's answer to reach the UI, and checks node texts, client
 * data or the server's account state. The server's state comes from TestServer.Start() and can be
 * both read and changed. Relog, LogInAs and BackAsGuest switch accounts through the real logout
 * and login screens. A test that logs in as a named account ends with BackAsGuest, and one that
 * changes an account's tickets puts them back. This is needed because the Program collection
 * shares one running program across tests. CloseNovice follows InHall in every test because
 * entering the hall may cover it with the novice package.
 */
using System.Linq;
using QWData;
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

    private const string Novice = Windows + "NovicePackageWindow_v2/";

    /// <summary>Closes the novice package that the hall offers a new player on entering.</summary>
    private static void CloseNovice()
    {
        // The condition is never true, so this simply runs the program for the whole limit of 1,
        // giving the novice window time to appear before it is looked for.
        ProgramFixture.RunUntil(() => false, 1);
        // The window may not be offered at all, for example to a player who is not new, and then
        // nothing is clicked.
        if (ProgramFixture.Shown(Novice + "window"))
            ProgramFixture.Do("click " + Novice + "btnClose\nwait 1");
    }

    private static int DiamondCount()
    {
        // The top bar's text must be a plain integer; a separator or an empty label makes
        // int.Parse throw.
        return int.Parse(ProgramFixture.TextOf(Diamonds));
    }

    [Fact]
    public void TheMallListsTheServersGoodsAndAPurchaseThroughThePcPayPathStaysUnpaid()
    {
        _program.InHall();
        CloseNovice();
        string cell = Windows + "MallWindow/window/Content/CoinListPanel/Viewport/Content/cell/MallItem/ShopItem/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnPayment");
        // The first coin cell is filled only when the server's goods list arrives, so its name is
        // polled for up to 15 rather than read once.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(cell + "ItemName") == "60,000 coins", 15), EngineHost.Show());
        Assert.Equal("6 yuan", ProgramFixture.TextOf(cell + "Black/Money/Text"));
        string[] lists = { "CoinListPanel", "DiamondsListPanel", "IPayListPanel", "ItemListPanel" };
        RankTests.OnePage(Windows + "MallWindow/window/Content/", "CoinListPanel", lists);

        // Trimming the trailing slash turns the cell's path prefix into the path of the ShopItem
        // node itself, which is what gets clicked.
        ProgramFixture.Do("click " + cell.TrimEnd('/') + "\nwait 1");
        Assert.Equal("Buy this item?", ProgramFixture.TextOf(Notice + "TextInfo/context"));
        // The purchase is confirmed with OK; the unpaid result arrives later from the pay path, so
        // it is polled for.
        ProgramFixture.Do("click " + Notice + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "Payment is not available in the PC version: nothing was paid.", 15), EngineHost.Show());

        // The diamond tab lists its own goods alone, and a gift of diamonds is named as diamonds.
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + Windows + "MallWindow/window/ToggleGroup/ToggDiamonds");
        Transform diamonds = EngineHost.FindPath(Windows + "MallWindow/window/Content/DiamondsListPanel/Viewport/Content").transform;
        // Exactly two cells must be present, which also guarantees GetChild(1) below exists.
        Assert.True(ProgramFixture.RunUntil(() => diamonds.childCount == 2, 15), EngineHost.Show());
        RankTests.OnePage(Windows + "MallWindow/window/Content/", "DiamondsListPanel", lists);
        Assert.Equal("300 diamonds", diamonds.GetChild(1).Find("MallItem/ShopItem/ItemName").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Extra 30 diamonds", diamonds.GetChild(1).Find("MallItem/ShopItem/GiftMsg").GetComponent<UnityEngine.UI.Text>().text);
        ProgramFixture.Do("click " + Windows + "MallWindow/btnClose\nwait 1");
    }

    [Fact]
    public void DiamondsTurnIntoGoldAndMoreDiamondsThanThePlayerHasAreRefused()
    {
        _program.InHall();
        CloseNovice();
        string window = Windows + "DiamondToGoldWindow/window/";
        int before = DiamondCount();
        // The gold coin's add button opens the diamond-to-gold window, and the two BtnAdd clicks
        // raise the diamonds to exchange.
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/TopList/GoldCoin/btnAdd\nwait 1\n"
            + "click " + window + "Control/BtnAdd\nclick " + window + "Control/BtnAdd");
        Assert.Equal("2万", ProgramFixture.TextOf(window + "Exchange/Gold/Count"));
        ProgramFixture.Do("click " + window + "ButtonOk");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The diamonds were exchanged for gold.", 15), EngineHost.Show());
        // Two BtnAdd clicks cost exactly two diamonds, so each click adds one diamond to the
        // exchange.
        Assert.Equal(before - 2, DiamondCount());
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm");

        // before - 1 clicks ask for one more diamond than the player now holds (before - 2 after
        // the first exchange).
        ProgramFixture.Do(string.Join("\n", Enumerable.Repeat("click " + window + "Control/BtnAdd", before - 1)));
        // The counter stops at the diamonds held, before - 2; for example, with 10 at the start, 8
        // remain and the counter holds at 8 after 9 clicks.
        Assert.Equal((before - 2).ToString(), ProgramFixture.TextOf(window + "Exchange/Diamond/Count"));
        // The refusal shows as a passing tip rather than the notice dialog, so the scene dump is
        // searched for the tip's text for up to 20.
        Assert.True(ProgramFixture.RunUntil(() => EngineHost.Show().Contains("tipInfo \"Not enough diamonds.\""), 20), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "DiamondToGoldWindow/btnClose\nwait 1");
    }

    [Fact]
    public void TheVipPackagesShowTwoPackagesAPlayerBelowVipIsSentToRechargeAndAVipPlayerSeesItsLevelsAndTheNext()
    {
        _program.InHall();
        CloseNovice();
        string window = Windows + "VipPackagePanel/";
        string detail = window + "window/WinGround/VipPackageDetail/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnVipPackage");
        // The first package's basic gold is polled because the package list comes from the server.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(detail + "PackageInfo/BasicGold") == "60000", 15), EngineHost.Show());
        Assert.Equal("6000", ProgramFixture.TextOf(detail + "PackageInfo/ExtraGold"));
        Assert.Equal("For VIP 1 players", ProgramFixture.TextOf(detail + "Limit"));

        // The second package's cell is a toggle of the same name as the first.
        Transform content = EngineHost.FindPath(window + "window/WinGround/TableList/Viewport/Content").transform;
        Assert.Equal("30 yuan package", content.GetChild(1).Find("Text").GetComponent<UnityEngine.UI.Text>().text);
        // Setting isOn directly fires the toggle's change event just as a click would, selecting
        // the second package by its place because both cells share a name.
        content.GetChild(1).GetComponent<UnityEngine.UI.Toggle>().isOn = true;
        Assert.Equal("300000", ProgramFixture.TextOf(detail + "PackageInfo/BasicGold"));
        Assert.Equal("60000", ProgramFixture.TextOf(detail + "PackageInfo/ExtraGold"));

        // A new player is offered the novice packages, any other the mall; either takes the VIP
        // window's place.
        string next = QWData.DataUser.instance.UserGiftInfo.isNewUser ? Novice : Windows + "MallWindow/";
        ProgramFixture.Do("click " + detail + "BtnRecharge\nwait 2");
        Assert.True(ProgramFixture.Shown(next + "window"), EngineHost.Show());
        // The recharge button replaces the VIP window rather than opening on top of it.
        Assert.False(ProgramFixture.Shown(window + "window"));
        ProgramFixture.Do("click " + next + "btnClose\nwait 1");

        // player1 is VIP 3, with 150 of the 300 yuan that VIP 4 asks paid; the arrow shows VIP 4's.
        LogInAs("player1", "pass1");
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnVipPackage");
        // The extra gold is polled because the package data for the new account arrives only after
        // the window opens.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(detail + "PackageInfo/ExtraGold") == "18000", 15), EngineHost.Show());
        Assert.Equal("60000", ProgramFixture.TextOf(detail + "PackageInfo/BasicGold"));
        Assert.Equal("3 left to buy", ProgramFixture.TextOf(detail + "Limit"));
        Assert.Equal("50/200", ProgramFixture.TextOf(window + "window/TopGround/Slider/Text"));
        // BtnNext moves the detail to the next VIP level's package.
        ProgramFixture.Do("click " + detail + "BtnNext");
        Assert.Equal("For VIP 4 players", ProgramFixture.TextOf(detail + "Limit"));
        Assert.Equal("24000", ProgramFixture.TextOf(detail + "PackageInfo/ExtraGold"));
        ProgramFixture.Do("click " + window + "btnClose\nwait 1");
        // Returns to the guest so that later tests start from the program's usual account.
        BackAsGuest();
    }

    [Fact]
    public void TheNovicePackagesComeFromTheServersListAndBuyingOneStaysUnpaid()
    {
        _program.InHall();
        CloseNovice();
        // Only a new player (a guest of this server) is offered them; another test may have
        // logged in an account that is not new.
        if (!QWData.DataUser.instance.UserGiftInfo.isNewUser)
        {
            Assert.False(ProgramFixture.Shown("HallController/MainPanel/ButtonList/btnNewUser_V2"));
            // The test passes here without buying anything; the only check for a player who is not
            // new is that the button stays hidden.
            return;
        }
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnNewUser_V2");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Novice + "window/sale3/BtnBuy/QWText") == "30 yuan package", 15), EngineHost.Show());
        Assert.Equal("1 yuan package", ProgramFixture.TextOf(Novice + "window/sale1/BtnBuy/QWText"));
        Assert.Equal("50%", ProgramFixture.TextOf(Novice + "window/Tips/Rebate"));

        // sale2 is the middle package; its purchase is confirmed with OK and, like the mall, ends
        // unpaid.
        ProgramFixture.Do("click " + Novice + "window/sale2/BtnBuy\nwait 1\nclick " + Notice + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "Payment is not available in the PC version: nothing was paid.", 15), EngineHost.Show());
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + Novice + "btnClose\nwait 1");
    }

    [Fact]
    public void TheMonthCardsCoinsAreTakenOnceADay()
    {
        _program.InHall();
        CloseNovice();
        string window = Windows + "MonthCardPanel/";
        string coins = "HallController/MainPanel/TopPanel/TopList/GoldCoin/Coin";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnMonthCard");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(window + "window/Main/Left/LeftDay") == "30", 15), EngineHost.Show());
        Assert.Equal("10000 coins a day", ProgramFixture.TextOf(window + "window/Main/ItemCoin/Content"));
        // The Received mark must be hidden before the coins are taken, so the later check proves
        // that taking them turned it on.
        Assert.False(ProgramFixture.Shown(window + "window/Main/ItemCoin/Received"));
        // Read after the panel has loaded, so the check below measures only this take.
        long before = QWData.DataUser.instance.coin;

        ProgramFixture.Do("click " + window + "window/Main/ItemCoin");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The reward has been taken.", 15), EngineHost.Show());
        Assert.Equal(before + 10000, QWData.DataUser.instance.coin);
        // The second click on the same item must raise no notice at all, which the next assert
        // checks.
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + window + "window/Main/ItemCoin\nwait 1");
        Assert.False(ProgramFixture.Shown(Notice + "TextInfo/context"), EngineHost.Show());
        Assert.True(ProgramFixture.Shown(window + "window/Main/ItemCoin/Received"));
        // The balance still shows a single 10000, so the second click took nothing.
        Assert.Equal(before + 10000, QWData.DataUser.instance.coin);
        ProgramFixture.Do("click " + window + "btnClose\nwait 1");
    }

    [Fact]
    public void TheDailyPackagesShowTheirContentsAndBuyingOneStaysUnpaid()
    {
        _program.InHall();
        CloseNovice();
        string window = Windows + "DailyPackageWindow/";
        string cells = window + "window/ToggleList/Viewport/Content";
        string detail = window + "window/DailyPackageDetail/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnDailyPackage");
        // The first content count is polled until the server's package data fills the detail.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(detail + "ContentList/Viewport/Content/Package1/Count") == "x8万", 15), EngineHost.Show());
        Assert.Equal("x5", ProgramFixture.TextOf(detail + "ContentList/Viewport/Content/Package2/Count"));
        Assert.Equal("1", ProgramFixture.TextOf(detail + "DailyTimes/Count"));

        // The second package's cell has the first one's name.
        Transform second = EngineHost.FindPath(cells).transform.GetChild(1).GetChild(0);
        Assert.Equal("Evening package", second.Find("Text").GetComponent<UnityEngine.UI.Text>().text);
        // Setting isOn fires the toggle's change event, so the detail switches to the evening
        // package.
        second.GetComponent<UnityEngine.UI.Toggle>().isOn = true;
        Assert.Equal("x16万", ProgramFixture.TextOf(detail + "ContentList/Viewport/Content/Package1/Count"));
        // The detail now shows the second package's own contents and daily buy count, not the
        // first's.
        Assert.Equal("3", ProgramFixture.TextOf(detail + "DailyTimes/Count"));

        ProgramFixture.Do("click " + detail + "BtnBuy\nwait 1\nclick " + Notice + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "Payment is not available in the PC version: nothing was paid.", 15), EngineHost.Show());
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + window + "btnClose\nwait 1");
    }

    [Fact]
    public void TheVipPrivilegesShowEachLevelFromTheVipTable()
    {
        _program.InHall();
        CloseNovice();
        string window = Windows + "VipPrivilegesWindow/";
        // The VIP badge on the user info opens the privileges window at level 1.
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/UserInfo/Vip\nwait 1");
        Assert.Equal("VIP 1 privileges", ProgramFixture.TextOf(window + "window/VipInfo/VipLevel"));
        Assert.Equal("VIP 1: sign-in reward 1.1 times, fish worth x1.01, 1 more matches a day", ProgramFixture.TextOf(window + "window/VipInfo/Scroll View/Viewport/Content/QWText"));
        // BtnNext shows the next level's row of the VIP table, and the same text node is reread
        // for it.
        ProgramFixture.Do("click " + window + "window/VipInfo/BtnNext");
        Assert.Equal("VIP 2: sign-in reward 1.2 times, fish worth x1.02, 2 more matches a day", ProgramFixture.TextOf(window + "window/VipInfo/Scroll View/Viewport/Content/QWText"));
        ProgramFixture.Do("click " + window + "btnClose\nwait 1");
    }

    [Fact]
    public void TheMysteryShopListsItsGoodsAndAnExchangeWithoutTicketsIsRefused()
    {
        _program.InHall();
        CloseNovice();
        string window = Windows + "MysteryShopPanel/";
        string goods = window + "window/GoodsListWin/Bottom/HotGoodsPanel/TableList/Viewport/Content";
        string detail = window + "window/GoodsExchangeWin/Bottom/GoodsDetailWin/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnShop");
        // The first hot item's name is polled because the goods list comes from the server.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(goods + "/MysteryShopItemCell/MysteryShopItem/ItemBack/GoodsName") == "Phone card", 15), EngineHost.Show());
        Assert.Equal("New goods every Monday.", ProgramFixture.TextOf(window + "window/GoodsListWin/Top/Notice"));
        // GetChild(1) is the second cell of the hot list; its nodes share names with the first, so
        // it is found by place.
        Transform second = EngineHost.FindPath(goods).transform.GetChild(1);
        Assert.Equal("Lock x5", second.Find("MysteryShopItem/ItemBack/GoodsName").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("20", second.Find("MysteryShopItem/ItemBack/GoodsPrice/CurrentPrice/Original").GetComponent<UnityEngine.UI.Text>().text);

        ProgramFixture.Do("click " + goods + "/MysteryShopItemCell/MysteryShopItem/ItemBack");
        // Clicking the first item opens its exchange detail, filled once the item's description
        // arrives.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(detail + "ExchangeOne/Describe") == "A phone card worth 10 yuan.", 15), EngineHost.Show());

        // A player without a bound phone is asked to bind one first; one with a phone is told the
        // server's answer.
        bool bound = QWData.DataUser.instance.mobile.Length > 0;
        ProgramFixture.Do("click " + detail + "ExchangeOne/BtnExchange");
        // The expected notice is chosen from the phone state read before the click.
        string expected = bound ? "Not enough tickets." : "Bind a phone number before exchanging.";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == expected, 15), EngineHost.Show());
        // The two dialogs are closed with different buttons: btnConfirm for the ticket notice and
        // btnCancel for the bind request, after which BtnReturn goes back to the goods list.
        ProgramFixture.Do("click " + Notice + "Icon/" + (bound ? "btnConfirm" : "btnCancel") + "\nclick " + window + "window/GoodsExchangeWin/Top/Left/BtnReturn");

        // The tabs show one goods list at a time.
        ProgramFixture.Do("toggle " + window + "window/GoodsListWin/Top/ToggleGroup/ToggNormal\nwait 1");
        // Exactly one of the three goods panels may be shown after the tab switch.
        Assert.True(ProgramFixture.Shown(window + "window/GoodsListWin/Bottom/NormalGoodsPanel"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(window + "window/GoodsListWin/Bottom/HotGoodsPanel"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(window + "window/GoodsListWin/Bottom/MileGoodsPanel"), EngineHost.Show());
        ProgramFixture.Do("click " + window + "btnClose\nwait 1");
    }

    // Leaves the hall for the PC build's login screen and logs in with the commands given there.
    private static void Relog(string login)
    {
        // The client writer's login type is set to 0 before the logout sequence starts.
        ValbeRo.MonoManagerBase<ValbeRo.ClientManager, ValbeRo.IClientManager>.instance.clientWriter.loginType = 0;
        // The portrait opens the account panel, whose logout needs an OK on the notice; the
        // caller's login steps then run on the login screen.
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/UserInfo/PortraitBG\nwait 2\nclick " + Windows + "AccountPanel_V2/window/UserBindPanel/btnLoginOut\nwait 2\nclick " + Notice + "Icon/btnOK\nwait 3\n" + login);
        // The user name node in the hall shows that login finished, and the failure message names
        // the login steps that were run.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 30), "no hall after " + login + ":\n" + EngineHost.Show());
    }

    private const string Login = "LoginController/MainPanel/LoginPanel/";

    // Logs in as an account of the server's: the hall offers a player who is not new the daily
    // packages on entering, which are closed.
    private static void LogInAs(string account, string password)
    {
        Relog("type " + Login + "InputAccount " + account + "\ntype " + Login + "InputPasswd " + password + "\nclick " + Login + "btnLogin");
        // Waiting for the daily packages both proves the hall has loaded for this account and
        // keeps that window from covering the buttons the caller clicks next.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Windows + "DailyPackageWindow/window"), 15), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "DailyPackageWindow/btnClose");
    }

    // Back to the guest of the program's device.
    internal static void BackAsGuest()
    {
        Relog("click " + Login + "btnGuest");
        // The guest may be offered the novice package on entering, so it is closed as in every
        // test.
        CloseNovice();
    }

    [Fact]
    public void TheMysteryShopTakesTicketsForItsGoodsRecordsTheOrdersAndRefusesTooFewTickets()
    {
        _program.InHall();
        CloseNovice();
        // player2 holds 170 tickets for this test: a fishing rod at 50, two lots of coins at 10 and a phone card at 100.
        GameServer.State state = TestServer.Start();
        GameServer.Account two = state.Find("player2");
        // The account's starting tickets and coins are kept so the tickets can be restored and the
        // coin gain measured.
        long held = state.Tickets(two), coins = two.Coin;
        // Adding the difference sets the balance to exactly 170 whatever the account held; for
        // example, 30 held gets 140 more.
        state.AddTickets(two, 170 - held);
        LogInAs("player2", "pass2");
        string window = Windows + "MysteryShopPanel/window/";
        string detail = window + "GoodsExchangeWin/Bottom/GoodsDetailWin/";
        string form = window + "GoodsExchangeWin/Bottom/GoodsExchangeConfirm/";
        string phoneCard = window + "GoodsListWin/Bottom/HotGoodsPanel/TableList/Viewport/Content/MysteryShopItemCell/MysteryShopItem/ItemBack";
        string coinGoods = window + "GoodsListWin/Bottom/NormalGoodsPanel/TableList/Viewport/Content/MysteryShopItemCell/MysteryShopItem/ItemBack";
        // The same path with ItemCell[2] in place of the first cell addresses the rod, the second
        // cell of the normal list.
        string rod = coinGoods.Replace("ItemCell/", "ItemCell[2]/");
        // Each tab's list is asked for once, when it first shows, and one at a time.
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnShop");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(phoneCard), 15), EngineHost.Show());
        ProgramFixture.Do("toggle " + window + "GoodsListWin/Top/ToggleGroup/ToggNormal");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(rod), 15), EngineHost.Show());

        // The fishing rod is sent by post: its form asks for the address and refuses an empty zip code.
        ProgramFixture.Do("click " + rod + "\nclick " + detail + "ExchangeOne/BtnExchange");
        // The rod's exchange opens the postal form, which is recognised by its Address field.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(form + "Address"), 15), EngineHost.Show());
        ProgramFixture.Do("type " + form + "Consignee Bo Chen\ntype " + form + "Phone 13800000002\ntype " + form + "Address 2 Reef Lane\nclick " + form + "BtnConfirm");
        // A zip code is required, and the refusal happens before any tickets are taken.
        Assert.Equal("Please enter the zip code.", ProgramFixture.TextOf(Notice + "TextInfo/context"));
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\ntype " + form + "ZipCode 200000\nclick " + form + "BtnConfirm");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The exchange succeeded.", 15), EngineHost.Show());
        // 170 - 50 for the rod leaves 120.
        Assert.Equal(120, state.Tickets(two));

        // Two BtnAdd clicks before exchanging ask for two lots of coins.
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + coinGoods + "\nclick " + detail + "ExchangeMultiple/Exchange/BtnAdd\nclick " + detail + "ExchangeMultiple/Exchange/BtnAdd\nclick " + detail + "ExchangeMultiple/Exchange/BtnExchange");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The exchange succeeded.", 15), EngineHost.Show());
        // Two lots at 10 take 20 tickets, 120 - 20 = 100, and add 2 x 10000 coins to the server's
        // account.
        Assert.Equal(100, state.Tickets(two));
        Assert.Equal(coins + 20000, two.Coin);

        // The phone card is sent to the phone given: its order waits to be handled.
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\ntoggle " + window + "GoodsListWin/Top/ToggleGroup/ToggHot\nclick " + phoneCard + "\nclick " + detail + "ExchangeOne/BtnExchange");
        // The phone card's form asks only for a phone, so its Phone field is waited for.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(form + "Phone"), 15), EngineHost.Show());
        ProgramFixture.Do("type " + form + "Phone 13800000002\nclick " + form + "BtnConfirm");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The exchange succeeded.", 15), EngineHost.Show());
        // The phone card's 100 tickets leave the balance at 0.
        Assert.Equal(0, state.Tickets(two));

        // A second phone card finds no tickets left.
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + phoneCard + "\nclick " + detail + "ExchangeOne/BtnExchange");
        // With 0 tickets left, the same card is refused by the server.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "Not enough tickets.", 15), EngineHost.Show());
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick " + window + "GoodsExchangeWin/Top/Left/BtnReturn\nclick " + window + "GoodsListWin/Top/BtnOrder");
        Transform rows = EngineHost.FindPath(window + "GoodsListWin/GoodsExchangeOrderPanel/Window/TableList/Viewport/Content").transform;
        System.Func<int, string, string> row = (i, text) => rows.GetChild(i).Find("GoodsExchangeOrderItem/" + text).GetComponent<UnityEngine.UI.Text>().text;
        // The list is polled until it has three rows and the second row is filled, so the row
        // texts below are read only after the orders have loaded.
        Assert.True(ProgramFixture.RunUntil(() => rows.childCount == 3 && rows.GetChild(1).Find("GoodsExchangeOrderItem/Name") != null, 15), EngineHost.Show());
        // Row 0 is the phone card, still being handled, and row 1 the coins, already done.
        Assert.Equal(new[] { "Phone card", "Being handled", "10000 coins x2", "Done" }, new[] { row(0, "Name"), row(0, "Status"), row(1, "Name"), row(1, "Status") });
        ProgramFixture.Do("click " + Windows + "MysteryShopPanel/btnClose\nwait 1");
        // The balance is 0 here, so adding held puts back exactly what the account had before the
        // test.
        state.AddTickets(two, held);
        BackAsGuest();
    }

    [Fact]
    public void TheReliefWithoutDolesOffersTheCoinExchangeWhichTakesTicketsForCoinsAndRefusesTooFew()
    {
        _program.InHall();
        CloseNovice();
        // player4 has no coins, 25 tickets and has taken the day's doles.
        Relog("type " + Login + "InputAccount player4\ntype " + Login + "InputPasswd pass4\nclick " + Login + "btnLogin");
        // The hall offers a player who is not new the daily packages on entering.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Windows + "DailyPackageWindow/window") && ProgramFixture.Shown("HallController/MainPanel/RoomList/RoomItem1/back"), 15), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "DailyPackageWindow/btnClose\nclick HallController/MainPanel/RoomList/RoomItem1/back");
        // The scene is read once the room has been entered; its times are polled next.
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        // A shot is taken only once the scene has a total time and more than 10 remaining, so the
        // steps that follow do not reach its end.
        Assert.True(ProgramFixture.RunUntil(() => scene.totolTime > 0 && scene.runTime + 10 < scene.totolTime, 30), EngineHost.Show());
        // The touch and release fire at that screen point, and with no coins the game answers with
        // the low-coin notice.
        ProgramFixture.Do("wait 0.5\ntouch 640 504\nwait 0.2\nrelease");
        // The notice's cancel button reads Exchange for a player with no doles left, and that is
        // what the test waits for.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/textCancel") == "Exchange", 15), EngineHost.Show());
        Assert.Equal("You do not have enough coins.", ProgramFixture.TextOf(Notice + "TextInfo/context"));

        string window = "GameController/Windows/WindowMgr/windowList/ExchangeCoinPanel/";
        string exchange = window + "window/Exchange/Exchange/";
        // The cancel button is the Exchange button here, and it opens the coin exchange panel.
        ProgramFixture.Do("click " + Notice + "Icon/btnCancel");
        // The panel shows the player's 25 tickets once they arrive, and the test waits for that.
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(window + "window/Lottery/MyLottery") == "25", 15), EngineHost.Show());
        Assert.Equal("1000 coins", ProgramFixture.TextOf(window + "window/CoinInfo/Title"));
        // 25 tickets buy two at 10: a third is not added.
        ProgramFixture.Do("click " + exchange + "BtnAdd\nclick " + exchange + "BtnAdd\nclick " + exchange + "BtnAdd");
        // The describe text shows the count stopped at 2: 2 x 1000 = 2000 coins.
        Assert.Equal("Each gives 1000 coins: 2 give 2000 coins.", ProgramFixture.TextOf(window + "window/Exchange/Describe/Text"));

        // Two clicks before the answer: the first is paid, the second finds too few tickets.
        ProgramFixture.Do("click " + exchange + "BtnExchange\nclick " + exchange + "BtnExchange");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Notice + "TextInfo/context") == "The exchange failed.", 15), EngineHost.Show());
        // The player's coin in the room goes from 0 to 2000, the one paid exchange.
        Assert.True(ProgramFixture.RunUntil(() => DataModule<DataGame>.instance.room.getSelf().coin == 2000, 20), EngineHost.Show());
        // 25 - 2 x 10 = 5 tickets remain on the server, so the refused second exchange took
        // nothing.
        Assert.Equal(5, TestServer.Start().Tickets(TestServer.Start().Find("player4")));
        // The exchange panel has closed.
        Assert.False(ProgramFixture.Shown(window + "window"), EngineHost.Show());

        // Leaving the room needs the exit button and then OK on its notice before the hall's user
        // name shows again.
        ProgramFixture.Do("click " + Notice + "Icon/btnConfirm\nclick GameController/GameUI/MainPanel/BtnExit\nwait 1\nclick " + Notice + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 20), EngineHost.Show());
        BackAsGuest();
    }

    [Fact]
    public void AnActivitysRewardTakenOnceIsShownInTheRewardWindowWithItsCoins()
    {
        _program.InHall();
        CloseNovice();
        // player2 holds the 50,000 coins of the gold activity's second row.
        LogInAs("player2", "pass2");
        string activity = Windows + "ActivityPanel_V2/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnActivety\nwait 2");

        // The activity buttons are clones of one name, so the second is switched on by its place.
        EngineHost.FindPath(activity + "window/TableList/Viewport/Content").transform.GetChild(1).GetComponent<UnityEngine.UI.Toggle>().isOn = true;
        string rowList = activity + "window/PanelContainer/OperTask/TableList/Viewport/Content";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(rowList + "/FishTaskItem/FishTaskItem/TaskName"), 20), EngineHost.Show());
        // The row is found anew on each call by its task name, so the second call reads the row as
        // rebuilt after the take; First throws if no row carries that name.
        System.Func<Transform> take = () => EngineHost.FindPath(rowList).transform.Cast<Transform>()
            .First(row => row.Find("FishTaskItem/TaskName").GetComponent<UnityEngine.UI.Text>().text == "Hold 50,000 coins").Find("FishTaskItem/BtnRecharge");
        long before = TestServer.Start().Find("player2").Coin;
        // The button's onClick is invoked directly on the row found by name rather than through a
        // click by path.
        take().GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        string reward = activity + "subWindow/RewardPanel/window/";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(reward + "TableList/Viewport/Content/RewardItem/RewardItem/Number") == "3000", 20), EngineHost.Show());
        // The server's coin for the account grows by the 3000 shown in the reward window.
        Assert.Equal(before + 3000, TestServer.Start().Find("player2").Coin);

        // Once taken, the row offers no second take.
        ProgramFixture.Do("click " + reward + "btnConfirm\nwait 1");
        Assert.False(ProgramFixture.Shown(reward), EngineHost.Show());
        // The row's button now reads Taken.
        Assert.Equal("Taken", take().Find("QWText").GetComponent<UnityEngine.UI.Text>().text);
        ProgramFixture.Do("click " + activity + "btnClose\nwait 1");
        BackAsGuest();
    }

    [Fact]
    public void TheMallAsksForTheRealMoneyLimitWhichTheServerRefusesSoItsTabStaysHidden()
    {
        _program.InHall();
        CloseNovice();
        object status = null;
        // The handler keeps the parameter of the limit response, so any answer, zero included,
        // makes status non-null.
        ValbeRo.onEventFunc heard = (id, param) => status = param;
        // Registered before the mall is opened, so a response that arrives during the click is not
        // missed.
        ValbeRo.EventSystem.register(Event_UI.recvIPayLimitResponse, heard);
        string window = Windows + "MallWindow/window/";
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnPayment");
        bool answered = ProgramFixture.RunUntil(() => status != null, 15);
        // Unregistered before any assert, so a failing assert does not leave the handler listening
        // in the shared program.
        ValbeRo.EventSystem.unregEvent(Event_UI.recvIPayLimitResponse, heard);
        Assert.True(answered, EngineHost.Show());
        // The real-money tab's switch is on, but no pay channel is open: the server answers 0.
        Assert.Equal(0u, status);
        Assert.False(ProgramFixture.Shown(window + "ToggleGroup/ToggIPay"), EngineHost.Show());
        // With the real-money tab hidden, the coin tab is the one selected.
        Assert.True(EngineHost.FindPath(window + "ToggleGroup/ToggCoin").GetComponent<UnityEngine.UI.Toggle>().isOn, EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "MallWindow/btnClose\nwait 1");
    }
}
