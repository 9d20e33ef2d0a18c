/*
 * Each test starts in the hall and drives the program with ProgramFixture.Do scripts, which are
 * newline-separated click, type and wait steps. It then checks either the text of UI nodes found
 * by scene path or the client's data modules, such as DataUser and DataBackpack. The path
 * constants build on each other: FirstMail and Info extend Mail, while Rows, Phone, Address and
 * Store extend Bag, so a moved window needs only one constant changed. Every test closes the
 * dialogs and windows it opened before it ends. The fixture is shared through the Program
 * collection, so later tests must not find anything left open.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using QWData;
using Xunit;

/// <summary>
/// The mailbox, the backpack and the storehouse, driven from the hall's buttons against the
/// stand-in server.
/// </summary>
[Collection("Program")]
public class MailTests
{
    private const string Mail = "HallController/Windows/WindowMgr/windowList/MailPanel/";
    private const string RedDot = "HallController/MainPanel/ButtonList/btnMail/RedDot/RedDot";
    private const string FirstMail = Mail + "window/MailList/Content/MailItem/MailItem/";
    private const string Info = Mail + "window/MailInfoPanel/Window/";
    private const string Confirm = "MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm";
    private const string Context = "MainController/GlobalUI/MessageNotify/window/TextInfo/context";
    private const string Toast = "MainController/GlobalUI/TipsManager/TipsItem/TipsItem/Frame/tipInfo";
    private const string Bag = "HallController/Windows/WindowMgr/windowList/BackpackWindow/";
    private const string Rows = Bag + "window/Backpack/TableList/Viewport/Content";
    private const string Phone = Bag + "subWindow/BackpackPhoneSubWindow/window/WinBack/";
    private const string Address = Bag + "subWindow/BackpackAddressSubWindow/window/WinBack/";
    private const string Store = Bag + "window/StoreHouse/";

    private readonly ProgramFixture _program;

    public MailTests(ProgramFixture program)
    {
        _program = program;
    }

    [Fact]
    public void TwoMailsAreReadAndTakenTillTheMailboxIsEmpty()
    {
        _program.InHall();
        // The balance is read before any mail is taken, so the reward can be checked as a
        // difference whatever coins earlier tests left.
        uint coin = DataModule<DataUser>.instance.coin;
        // The mail button's dot must be lit before the mailbox is opened; EngineHost.Show() is
        // only the failure message.
        Assert.True(ProgramFixture.Shown(RedDot), EngineHost.Show());
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnMail\nwait 2");
        Assert.True(ProgramFixture.TextOf(FirstMail + "MailTitle") == "Welcome aboard", EngineHost.Show());

        ProgramFixture.Do("click " + FirstMail + "bg\nwait 2");
        Assert.Contains("here are some coins", ProgramFixture.TextOf(Info + "MailInfoLabel"));
        // NormalReward0 is the first reward slot of the open mail; its QWText holds the amount.
        Assert.Equal("10000", ProgramFixture.TextOf(Info + "NormalReward/NormalReward0/QWText"));
        ProgramFixture.Do("click " + Info + "BtnSure\nwait 2");
        Assert.Equal("The rewards are yours.", ProgramFixture.TextOf(Context));
        // The sum is uint arithmetic on both sides: the coin read before plus the 10000 shown in
        // the reward slot.
        Assert.Equal(coin + 10000, DataModule<DataUser>.instance.coin);

        // The rewards notice must be confirmed before the next mail item can be clicked, and the
        // second mail now sits in the first slot.
        ProgramFixture.Do("click " + Confirm + "\nclick " + FirstMail + "bg\nwait 2");
        // Only the label's second line is compared, trimmed, so the first line and surrounding
        // whitespace do not matter; a one-line label would throw here instead of failing the
        // assert.
        Assert.Equal("Your prizes from the weekly race.", ProgramFixture.TextOf(Info + "MailInfoLabel").Split('\n')[1].Trim());
        Assert.Equal("20", ProgramFixture.TextOf(Info + "NormalReward/NormalReward0/QWText"));
        // This second mail has rewards in slots 0 and 2, and each slot's amount is checked
        // separately.
        Assert.Equal("1", ProgramFixture.TextOf(Info + "NormalReward/NormalReward2/QWText"));
        ProgramFixture.Do("click " + Info + "BtnSure\nwait 2\nclick " + Confirm + "\nwait 1");
        // With both mails taken, the list shows its empty notice and no item title remains.
        Assert.True(ProgramFixture.Shown(Mail + "window/NonMailNotify"), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(FirstMail + "MailTitle"));

        ProgramFixture.Do("click " + Mail + "btnClose\nwait 1");
        Assert.False(ProgramFixture.Shown(Mail + "window"));
        // Closing the mailbox with nothing unread must also clear the hall's red dot without a new
        // login.
        Assert.False(ProgramFixture.Shown(RedDot));

        // Logged in again, the hall takes the mail's dot from the server, which finds no mail unread.
        MallTests.BackAsGuest();
        // Waiting until the red-dot manager holds a MailButton item means the hall has heard the
        // server's mail state. Only after that does the hidden dot below prove the server reports
        // no unread mail.
        Assert.True(ProgramFixture.RunUntil(() => ValbeRo.RedDotManager.instance.GetDataItem(RedDotType.MailButton, RedDotGroup.Mail) != null, 15), EngineHost.Show());
        Assert.False(ProgramFixture.Shown(RedDot), EngineHost.Show());
    }

    // Opens the backpack, turns to its bag tab and clicks the row of the item named (rows share
    // one path, so the row is found by its name).
    private static void ClickItem(string name)
    {
        // The bank button opens the backpack window, which starts on another tab, so ToggBackpack
        // is clicked before the rows are read.
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnBank\nwait 2\nclick " + Bag + "window/ToggleGroup/ToggBackpack\nwait 1");
        Transform rows = EngineHost.FindPath(Rows).transform;
        for (int i = 0; i < rows.childCount; i++)
        {
            // Children without a BackpackItem/BackpackItem node are skipped; a row that has one
            // must also have an ItemName text, or Find returns null and the next line throws.
            Transform row = rows.GetChild(i).Find("BackpackItem/BackpackItem");
            // The loop goes on after a match, so every row showing this name is clicked.
            if (row != null && row.Find("ItemName").GetComponent<Text>().text == name)
                ((IPointerClickHandler)row.GetComponent<QWButton>()).OnPointerClick(new PointerEventData(EventSystem.current));
        }
        // The extra wait lets the sub-window opened by the click appear before the caller uses it.
        ProgramFixture.Do("wait 1");
    }

    /// <summary>
    /// Reads the client's own backpack list rather than the UI: a type with no entry counts as 0.
    /// </summary>
    private static uint Count(uint itemTypeId)
    {
        // Only the first entry with this item type is counted.
        BackpackInfo info = DataModule<DataBackpack>.instance.BackpackInfoList.Find(x => x.itemTypeId == itemTypeId);
        return info != null ? info.itemNum : 0;
    }

    [Fact]
    public void APhoneFareCardGoesToThePhoneWhoseVerifyCodeComesWithIt()
    {
        _program.InHall();
        uint cards = Count(30001);
        // The sub-window opened for this card is the phone form under Phone.
        ClickItem("Phone fare 10");
        ProgramFixture.Do("click " + Phone + "BtnConfirm");
        // Confirming with an empty phone field is refused with this notice before any request is
        // made.
        Assert.Equal("The phone number is wrong.", ProgramFixture.TextOf(Context));

        // The verify code reaches the test only through console output, so Console.Out is swapped
        // for a StringWriter while the code is requested.
        StringWriter console = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(console);
        try
        {
            ProgramFixture.Do("click " + Confirm + "\ntype " + Phone + "Phone 13900000001\nclick " + Phone + "BtnVerification\nwait 2");
        }
        finally
        {
            // Restored in finally so that later output goes back to the real console even if the
            // script throws.
            Console.SetOut(before);
        }
        // Groups[1] holds the digits after the phone number; with no match its Value is an empty
        // string, which the next assert turns into a clear failure.
        string code = Regex.Match(console.ToString(), @"verify code for phone fare 13900000001: (\d+)").Groups[1].Value;
        Assert.NotEqual("", code);
        ProgramFixture.Do("click " + Confirm + "\ntype " + Phone + "Verification " + code + "\nclick " + Phone + "BtnConfirm\nwait 2");
        Assert.Equal("The phone fare is on its way to your phone.", ProgramFixture.TextOf(Toast));
        // Exactly one card is used up, and a successful send closes the phone sub-window.
        Assert.Equal(cards - 1, Count(30001));
        Assert.False(ProgramFixture.Shown(Phone));

        ProgramFixture.Do("click " + Bag + "btnClose\nwait 1");
    }

    [Fact]
    public void GoodsGoToTheAddressGiven()
    {
        _program.InHall();
        uint goods = Count(30002);
        ClickItem("Headphones");
        // Confirming with an empty form is refused, and the notice names the address field.
        ProgramFixture.Do("click " + Address + "BtnConfirm");
        Assert.Equal("Please enter the address.", ProgramFixture.TextOf(Context));

        ProgramFixture.Do("click " + Confirm + "\ntype " + Address + "Address 1 Harbour Road, Seaside\ntype " + Address + "Name Li Lei\n"
            + "type " + Address + "Phone 13900000001\nclick " + Address + "BtnConfirm\nwait 2");
        // All three fields are filled before confirming; the goods count drops by one and the
        // address sub-window closes.
        Assert.Equal(goods - 1, Count(30002));
        Assert.False(ProgramFixture.Shown(Address));

        ProgramFixture.Do("click " + Bag + "btnClose\nwait 1");
    }

    [Fact]
    public void CoinsGoIntoTheStorehouseAndComeOutNoMoreThanItHolds()
    {
        _program.InHall();
        // Both values are held as long, so coin - 3000 below cannot wrap the way uint arithmetic
        // would.
        long coin = DataModule<DataUser>.instance.coin, stored = DataModule<DataUser>.instance.bankCoin;
        // Saving 3000 moves it from the player's coins into the storehouse.
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnBank\nwait 2\ntype " + Store + "InputField 3000\nclick " + Store + "BtnSave\nwait 1");
        // "{0:N0}" adds group separators under the current culture, which must match the label's
        // own formatting; for example 12345 shows as "12,345" in an English culture.
        Assert.Equal(string.Format("{0:N0}", coin - 3000), ProgramFixture.TextOf(Store + "StoreGold/CurrentGold"));
        Assert.Equal(string.Format("{0:N0}", stored + 3000), ProgramFixture.TextOf(Store + "StoreGold/StoreGold"));

        // Drawing 1200 back leaves the purse at coin - 3000 + 1200 = coin - 1800 and the
        // storehouse at stored + 3000 - 1200 = stored + 1800.
        ProgramFixture.Do("type " + Store + "InputField 1200\nclick " + Store + "BtnDraw\nwait 1");
        Assert.Equal(string.Format("{0:N0}", coin - 1800), ProgramFixture.TextOf(Store + "StoreGold/CurrentGold"));
        Assert.Equal(stored + 1800, DataModule<DataUser>.instance.bankCoin);

        // stored + 1801 is one more than the storehouse now holds (stored + 1800), the smallest
        // amount that must be refused.
        ProgramFixture.Do("type " + Store + "InputField " + (stored + 1801) + "\nclick " + Store + "BtnDraw\nwait 1");
        Assert.Equal("The storehouse does not hold that many coins.", ProgramFixture.TextOf(Context));
        // The refused draw leaves the storehouse balance unchanged.
        Assert.Equal(stored + 1800, DataModule<DataUser>.instance.bankCoin);

        ProgramFixture.Do("click " + Confirm + "\nclick " + Bag + "btnClose\nwait 1");
    }
}
