using QWData;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tasks, sign-in, the activity window and free coins, driven from the hall's buttons against the
/// stand-in server. The guest's day is shared by every test of the program, so where another test
/// may have signed in first, a test reads the state it finds before it acts.
/// </summary>
[Collection("Program")]
public class ActivityTests
{
    private const string Windows = "HallController/Windows/WindowMgr/windowList/";
    private const string Buttons = "HallController/MainPanel/ButtonList/";
    private const string Tasks = Windows + "DailyTaskPanel/window/";
    private const string SignIn = Windows + "SignInWindow/";
    private const string Award = SignIn + "SignInAwardPanel/Window/";
    private const string Activity = Windows + "ActivityPanel_V2/window/";
    private const string GiftKey = Activity + "PanelContainer/CdkeyPanel/";
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";
    private const string Store = Windows + "BackpackWindow/window/StoreHouse/";

    private readonly ProgramFixture _program;

    public ActivityTests(ProgramFixture program)
    {
        _program = program;
    }

    // Opens the activity window on the activity of that title (its buttons are clones of one name).
    internal static void OpenActivity(string title)
    {
        ProgramFixture.Do("click " + Buttons + "btnActivety\nwait 2");
        foreach (Transform b in EngineHost.FindPath(Activity + "TableList/Viewport/Content").transform)
            if (b.Find("Text").GetComponent<Text>().text == title) b.GetComponent<Toggle>().isOn = true;
    }

    // The coins the server holds for the player, which each payment changes before it answers.
    private static uint Coins { get { return (uint)TestServer.Start().FindByUin(DataModule<DataUser>.instance.uin).Coin; } }

    // Signs in from the open sign-in window: the day's first sign-in pays its 1000 coins (with the
    // VIP and month card bonus the window shows), and the window marks the day at once.
    private static void SignInOnce()
    {
        uint before = Coins;
        ProgramFixture.Do("click " + SignIn + "window/BtnSignIn\nwait 2");
        string shown = ProgramFixture.TextOf(Award + "SignInReward/Reward");
        Assert.True(uint.Parse(shown) >= 1000 && Coins == before + uint.Parse(shown), EngineHost.Show());
        ProgramFixture.Do("click " + Award + "BtnConfirm");
        Assert.Equal("Signed in", ProgramFixture.TextOf(SignIn + "window/BtnSignIn/SignInLabel"));
        Assert.False(EngineHost.FindPath(SignIn + "window/BtnSignIn").GetComponent<Button>().interactable, EngineHost.Show());
    }

    // Waits for a text the server's answer brings.
    private static void Shows(string path, string text)
    {
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(path) == text, 20), path + " \"" + text + "\":\n" + EngineHost.Show());
    }

    private static bool NotSignedIn()
    {
        return ProgramFixture.TextOf(SignIn + "window/BtnSignIn/SignInLabel") == "Sign in";
    }

    [Fact]
    public void TheSignInTaskLeadsToSignInAndItsChestPaysOnce()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnDailyTask");
        Shows(Tasks + "TableList/Viewport/Content/TaskItem/TaskItem/TaskInfo/TaskName", "Sign in");

        ProgramFixture.Do("click " + Tasks + "TableList/Viewport/Content/TaskItem/TaskItem/Button\nwait 2");
        if (NotSignedIn())
            SignInOnce();
        ProgramFixture.Do("click " + SignIn + "btnClose\nclick " + Buttons + "btnDailyTask");
        Shows(Tasks + "TableList/Viewport/Content/TaskItem/TaskItem/TaskInfo/TaskProgress/QWText", "Done");
        Assert.True(int.Parse(ProgramFixture.TextOf(Tasks + "CurrActivity/QWText")) >= 20, EngineHost.Show());

        // Two clicks before the answer: the chest pays once, and the second try gets the code's refusal.
        uint before = Coins;
        ProgramFixture.Do("click " + Tasks + "TaskSlider/ChestList/Chest0/ChestOn\nclick " + Tasks + "TaskSlider/ChestList/Chest0/ChestOn\nwait 2");
        Assert.Equal("The reward could not be taken.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        Assert.Equal(before + 2000, Coins);
        Assert.True(ProgramFixture.Shown(Tasks + "TaskSlider/ChestList/Chest0/ChestReceived"), EngineHost.Show());
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nclick " + Windows + "DailyTaskPanel/btnClose\nwait 1");
    }

    [Fact]
    public void SignInFromTheFreeCoinsPaysOnceADay()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnFreeCoin\nwait 2\nclick " + Windows + "FreeCoinPanel/window/SignIn/scale/btnIcon\nwait 2");
        Shows(SignIn + "window/SerialReward/7DaysReward/Day", "7 days");
        // The day's first sign-in pays and turns the button off; a window opened after it offers no button.
        if (NotSignedIn())
            SignInOnce();
        else
            Assert.False(EngineHost.FindPath(SignIn + "window/BtnSignIn").GetComponent<Button>().interactable, EngineHost.Show());
        ProgramFixture.Do("click " + SignIn + "btnClose\nwait 1");
    }

    [Fact]
    public void TheGiftKeyPanelTakesAKnownKeyOnceAndTheGoldPanelPaysARow()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnActivety\nwait 2\ntype " + GiftKey + "InputKey nokey\nclick " + GiftKey + "BtnReceive\nwait 2");
        Assert.Equal("This gift key is not valid.", ProgramFixture.TextOf(Notify + "TextInfo/context"));

        uint before = Coins;
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\ntype " + GiftKey + "InputKey gift2026\nclick " + GiftKey + "BtnReceive\nwait 2");
        Assert.Equal("You got 3000 coins, 0 diamonds and 0 tickets.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        Assert.Equal(before + 3000, Coins);
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nclick " + GiftKey + "BtnReceive\nwait 2");
        Assert.Equal("This gift key has already been used.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm");

        // The activity buttons are clones of one name, so the second is switched on by its place.
        Transform list = EngineHost.FindPath(Activity + "TableList/Viewport/Content").transform;
        Assert.Equal("God of wealth", list.GetChild(1).Find("Text").GetComponent<Text>().text);
        list.GetChild(1).GetComponent<Toggle>().isOn = true;
        string rowList = Activity + "PanelContainer/OperTask/TableList/Viewport/Content";
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(rowList + "/FishTaskItem/FishTaskItem/TaskName"), 20), EngineHost.Show());
        Transform rows = EngineHost.FindPath(rowList).transform;
        Transform take = null;
        foreach (Transform row in rows)
            if (row.Find("FishTaskItem/TaskName").GetComponent<Text>().text == "Hold 10,000 coins") take = row.Find("FishTaskItem/BtnRecharge");
        Assert.Equal("Take", take.Find("QWText").GetComponent<Text>().text);
        before = Coins;
        take.GetComponent<Button>().onClick.Invoke();
        Assert.True(ProgramFixture.RunUntil(() => Coins == before + 1000, 20), EngineHost.Show());
        ProgramFixture.Do("wait 1\nclick " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
    }

    [Fact]
    public void TheTimeGiftFromTheFreeCoinsPaysOnce()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnFreeCoin\nwait 2\nclick " + Windows + "FreeCoinPanel/window/TimeGift/scale/btnIcon\nwait 2");
        string gift = Windows + "SharpTimeGiftPanel/window/GiftList/Content/SharpTimeGiftItem/SharpTimeGiftItem/";
        Shows(gift + "TimeText", "00:00:00-23:59:59");

        uint before = Coins;
        ProgramFixture.Do("click " + gift + "AcceptButton\nclick " + gift + "AcceptButton\nwait 2");
        Assert.Equal("Today's reward was already taken.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        Assert.Equal(before + 500, Coins);
        Assert.Equal("Taken", ProgramFixture.TextOf(gift + "AcceptedButton/QWText"));
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nclick " + Windows + "SharpTimeGiftPanel/btnClose\nwait 1");
    }

    [Fact]
    public void TreasureSeaDrawsTakeTheCostAndPayUntilNoneAreLeft()
    {
        _program.InHall();
        string sea = Windows + "TreasureSeasWindow/window/TreasureSea/Bg/btnTreature";
        ProgramFixture.Do("click " + Buttons + "btnTreasureSeas");
        Shows(sea + "/Count", "Draws left today: 3");

        // The bronze chest costs 3000 and pays 1000, 2000, then 4000.
        foreach (uint prize in new uint[] { 1000, 2000, 4000 })
        {
            uint before = Coins;
            ProgramFixture.Do("click " + sea + "\nwait 2");
            Assert.Equal(before - 3000 + prize, Coins);
            Assert.Equal(prize.ToString(), ProgramFixture.TextOf(Windows + "TreasureSeasWindow/subWindow/RewardPanel/window/TableList/Viewport/Content/RewardItem/RewardItem/Number"));
            ProgramFixture.Do("click " + Windows + "TreasureSeasWindow/subWindow/RewardPanel/btnClose");
        }
        Assert.Equal("Draws left today: 0", ProgramFixture.TextOf(sea + "/Count"));
        ProgramFixture.Do("click " + sea + "\nwait 1");
        Assert.Equal("No draws are left today.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnCancel\nclick " + Windows + "TreasureSeasWindow/btnClose\nwait 1");
    }

    // The happy wealth panel asks for its grid's data when shown and builds the grid at the end of
    // its first frame; an answer that comes sooner (the in-process server answers at once) finds
    // no cells and is lost, as with a slow frame on a device: the player then opens it again.
    private static void OpenWealth(string open, string score)
    {
        string path = Windows + "HapplyTreasurePanel/window/Left/UserScore/text1";
        ProgramFixture.Do(open);
        for (int i = 0; i < 3 && !ProgramFixture.RunUntil(() => ProgramFixture.TextOf(path) == score, 3); i++)
            ProgramFixture.Do("click " + Windows + "HapplyTreasurePanel/btnClose\nwait 1\nclick " + Buttons + "btnHappyWealth");
        Shows(path, score);
    }

    [Fact]
    public void AHappyWealthChestPaysItsPrizeForItsPointsAndOpeningAllNeedsMorePoints()
    {
        _program.InHall();
        string wealth = Windows + "HapplyTreasurePanel/window/";
        OpenWealth("click " + Buttons + "btnHappyWealth", "100");

        // Cell 3 holds the 1000-coin prize.
        uint before = Coins;
        ProgramFixture.Do("click " + wealth + "Left/Content/Lattice3/On\nwait 2");
        Assert.Equal(before + 1000, Coins);
        Assert.Equal("90", ProgramFixture.TextOf(wealth + "Left/UserScore/text1"));
        Assert.Equal("1000", ProgramFixture.TextOf(wealth + "Left/Content/Lattice3/Open/Open/Label"));
        Assert.Contains("opened a chest of 1000 coins", ProgramFixture.TextOf(wealth + "Right/Bulleting/TableList/Viewport/Content/HappyBulletingText/HappyBulletingText"));

        // The other 23 cells need 230 points.
        ProgramFixture.Do("click " + wealth + "Right/BtnOpenAll");
        Assert.Equal("You do not have enough points.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnCancel\nclick " + Windows + "HapplyTreasurePanel/btnClose\nwait 1");

        // The activity window's happy wealth panel leads to the same grid.
        OpenActivity("Happy wealth");
        OpenWealth("wait 1\nclick " + Activity + "PanelContainer/HappyTreasurePanel/BtnGo", "90");
        ProgramFixture.Do("click " + Windows + "HapplyTreasurePanel/btnClose\nwait 1");
    }

    [Fact]
    public void TheSignInWheelTurnsOnceADayForItsPrizeAndTheFirstDaysExtra()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnActivety\nwait 2");
        Transform list = EngineHost.FindPath(Activity + "TableList/Viewport/Content").transform;
        Assert.Equal("Sign-in wheel", list.GetChild(2).Find("Text").GetComponent<Text>().text);
        list.GetChild(2).GetComponent<Toggle>().isOn = true;
        string wheel = Activity + "PanelContainer/SignInPanelV2/";
        Shows(wheel + "Roulette/Prize0/QWText", "100Coins");
        Assert.Equal("0", ProgramFixture.TextOf(wheel + "CumSign/CumSignNum"));

        // Two clicks before the answer: the first turn pays 100 and the first day's 1000, the second is refused.
        uint before = Coins;
        ProgramFixture.Do("click " + wheel + "BtnSign\nclick " + wheel + "BtnSign\nwait 2");
        Assert.Equal(before + 1100, Coins);
        Assert.Equal("1", ProgramFixture.TextOf(wheel + "CumSign/CumSignNum"));
        Assert.True(ProgramFixture.RunUntil(() => (ProgramFixture.TextOf(Notify + "TextInfo/context") ?? "").StartsWith("You got 100Coins"), 20), EngineHost.Show());
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nclick " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
    }

    [Fact]
    public void TheSevenDaysPayTheDaysLoginRewardOnce()
    {
        _program.InHall();
        ProgramFixture.Do("click " + Buttons + "btnActivety\nwait 2");
        Transform list = EngineHost.FindPath(Activity + "TableList/Viewport/Content").transform;
        Assert.Equal("Seven days", list.GetChild(3).Find("Text").GetComponent<Text>().text);
        list.GetChild(3).GetComponent<Toggle>().isOn = true;
        string prize = Activity + "PanelContainer/SevenDaysSigninPanel/LoginPrize/";
        Shows(prize + "PrizeLogin/MoneyText1", "1000 coins");
        Assert.Equal("Take", ProgramFixture.TextOf(prize + "BtnReward1/QWText"));

        // Two clicks before the answer: the day's reward is paid once.
        uint before = Coins;
        ProgramFixture.Do("click " + prize + "BtnReward1\nclick " + prize + "BtnReward1\nwait 2");
        Assert.Equal(before + 1000, Coins);
        Assert.Equal("The rewards are yours.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        Assert.Equal("Taken", ProgramFixture.TextOf(prize + "BtnReward1/QWText"));

        // Day 2 chosen turns day 1 off and shows day 2's reward.
        string days = Activity + "PanelContainer/SevenDaysSigninPanel/Toggle/";
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nclick " + days + "Btn2\nwait 1");
        Assert.Equal("2000 coins", ProgramFixture.TextOf(prize + "PrizeLogin/MoneyText1"));
        Assert.False(EngineHost.FindPath(days + "Btn1").GetComponent<Toggle>().isOn, EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
    }

    [Fact]
    public void TheLuckyCatTakesItsCostAndPaysItsPrizesUntilItsTeasesRunOut()
    {
        _program.InHall();
        string cat = Activity + "PanelContainer/LuckyCatPanel/";
        // Short of a tease's 2000 coins (the rest stored), the player is offered the server's recharge.
        uint stored = Coins - 1000;
        Bank("BtnSave", stored);
        OpenActivity("Lucky cat");
        Shows(cat + "LeftTimes", "Teases left today: 3");
        ProgramFixture.Do("click " + cat + "BtnTease");
        Shows(Notify + "TextInfo/context", "You have too few Coins. Top up 6 yuan?");
        ProgramFixture.Do("click " + Notify + "Icon/btnCancel\nclick " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
        Bank("BtnDraw", stored);

        // 2000 coins a tease, paying 1000, 2000, then 3000; the records show the last win first.
        OpenActivity("Lucky cat");
        foreach (uint prize in new uint[] { 1000, 2000, 3000 })
        {
            uint before = Coins;
            ProgramFixture.Do("click " + cat + "BtnTease\nwait 2");
            Assert.Equal(before - 2000 + prize, Coins);
        }
        Assert.Equal("Teases left today: 0", ProgramFixture.TextOf(cat + "LeftTimes"));
        Assert.StartsWith(DataModule<DataUser>.instance.nick + " won 3000 coins", ProgramFixture.TextOf(cat + "QWTextView/Viewport/Content/Text"));
        Assert.False(EngineHost.FindPath(cat + "BtnTease").GetComponent<Button>().interactable, EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
    }

    [Fact]
    public void TheExchangePanelLeadsToTheMysteryShopAndTheAuctionPanelShowsItsRuleAndLeadsToTheAuction()
    {
        _program.InHall();
        OpenActivity("Exchange");
        ProgramFixture.Do("wait 1\nclick " + Activity + "PanelContainer/ExchangePanel/BtnExchange");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Windows + "MysteryShopPanel/window"), 15), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "MysteryShopPanel/btnClose\nwait 1");

        OpenActivity("Auction");
        string auction = Activity + "PanelContainer/AuctionPanel/";
        Assert.True(ProgramFixture.RunUntil(() => (ProgramFixture.TextOf(auction + "Scroll View/Viewport/Content/Text") ?? "").StartsWith("Auction runs from "), 15), EngineHost.Show());
        ProgramFixture.Do("click " + auction + "BtnPanicbuying");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Windows + "AuctionWindow/window"), 15), EngineHost.Show());
        ProgramFixture.Do("click " + Windows + "AuctionWindow/btnClose\nwait 1");
    }

    [Fact]
    public void ThePrizeDrawSellsTheDaysPrizeForItsCoinsOnce()
    {
        _program.InHall();
        OpenActivity("Prize draw");
        string draw = Activity + "PanelContainer/PrizeDrawPanel/";
        Shows(draw + "Money", "消耗:1000Coins");

        // Two clicks before the answer: day 1's prize of 3000 coins is sold once, for 1000.
        uint before = Coins;
        ProgramFixture.Do("click " + draw + "Btnbuying\nclick " + draw + "Btnbuying\nwait 2");
        Assert.Equal(before + 2000, Coins);
        Shows(draw + "Btnbuying/QWText", "已购买");
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nclick " + Windows + "ActivityPanel_V2/btnClose\nwait 1");
    }

    // Stores coins in the storehouse (BtnSave) or draws them (BtnDraw).
    private static void Bank(string button, uint coins)
    {
        ProgramFixture.Do("click " + Buttons + "btnBank\nwait 2\ntype " + Store + "InputField " + coins + "\nclick " + Store + button + "\nwait 1\n"
            + "click " + Windows + "BackpackWindow/btnClose\nwait 1");
    }

    // Stores all but 5 coins, goes into a room by quick start and shoots until the game, short of
    // coins, asks the server for the dole and shows its answer.
    private static void OutOfCoinsInARoom(uint coins)
    {
        Bank("BtnSave", coins - 5);
        ProgramFixture.Do("click " + Buttons + "btnStart");
        Assert.True(ProgramFixture.RunUntil(() =>
        {
            ProgramFixture.Do("touch 900 504\nwait 0.5\nrelease\nwait 0.5");
            return ProgramFixture.TextOf(Notify + "TextInfo/title") == "Relief coins";
        }, 30), "no dole:\n" + EngineHost.Show());
    }

    [Fact]
    public void TheDoleOfARoomShortOfCoinsIsTakenInTheHallWhileTheServerHasTimesLeft()
    {
        _program.InHall();
        GameServer.State state = TestServer.Start();
        GameServer.ActivityPlayer player = state.Activity(state.FindByUin(DataModule<DataUser>.instance.uin));
        uint taken = player.DolesTaken, stored = DataModule<DataUser>.instance.bankCoin;
        OutOfCoinsInARoom(DataModule<DataUser>.instance.coin);
        Assert.Equal("You are out of coins. Relief coins can help you on.\nTimes left today: " + (4 - taken), ProgramFixture.TextOf(Notify + "TextInfo/context"));

        // Taking it leaves the room; the hall offers it, and the server pays it once.
        ProgramFixture.Do("click " + Notify + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Notify + "Icon/btnConfirm") && ProgramFixture.Shown(ProgramFixture.UserName), 20), EngineHost.Show());
        ProgramFixture.Do("click " + Notify + "Icon/btnConfirm\nwait 2");
        Assert.Equal(2005u, DataModule<DataUser>.instance.coin);
        Assert.Equal(taken + 1, player.DolesTaken);

        // With none left the game offers only a top-up or an exchange.
        player.DolesTaken = GameServer.State.Doles;
        OutOfCoinsInARoom(2005);
        Assert.Equal("You do not have enough coins.", ProgramFixture.TextOf(Notify + "TextInfo/context"));
        ProgramFixture.Do("click " + Notify + "Icon/btnClose\nclick GameController/GameUI/MainPanel/BtnExit\nwait 1\nclick " + Notify + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 20), EngineHost.Show());
        Bank("BtnDraw", DataModule<DataUser>.instance.bankCoin - stored);
        Assert.Equal(stored, DataModule<DataUser>.instance.bankCoin);
    }

    // The day's catch task, counted afresh: the catches of a room do it, which adds its liveness,
    // and each chest the liveness reaches can be taken (or is taken).
    [Fact]
    public void TheCatchesOfARoomDoTheCatchTaskWhoseLivenessReachesTheChests()
    {
        _program.InHall();
        GameServer.ActivityPlayer day = TestServer.Start().Activity(TestServer.Start().FindByUin(DataModule<DataUser>.instance.uin));
        lock (day) day.Catches = 0;
        ProgramFixture.Do("click " + Buttons + "btnDailyTask");
        Shows(Tasks + "TableList/Viewport/Content/TaskItem/TaskItem/TaskInfo/TaskName", "Sign in");
        int liveness = int.Parse(ProgramFixture.TextOf(Tasks + "CurrActivity/QWText"));
        ProgramFixture.Do("click " + Windows + "DailyTaskPanel/btnClose\nwait 1");

        FishingTests.EnterRoom();
        try
        {
            ProgramFixture.Do("touch 640 360");
            Assert.True(ProgramFixture.RunUntil(() => day.Catches >= 10, 30), "too few catches: " + day.Catches);
        }
        finally
        {
            ProgramFixture.Do("release");
            FishingTests.BackToHall();
        }
        ProgramFixture.Do("click " + Buttons + "btnDailyTask");
        Shows(Tasks + "CurrActivity/QWText", (liveness + 20).ToString());
        for (int i = 0; i < 2 && (i + 1) * 20 <= liveness + 20; i++)
        {
            string chest = Tasks + "TaskSlider/ChestList/Chest" + i + "/";
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(chest + "ChestOn") || ProgramFixture.Shown(chest + "ChestReceived"), 20), EngineHost.Show());
        }
        ProgramFixture.Do("click " + Windows + "DailyTaskPanel/btnClose\nwait 1");
    }
}
