using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using Xunit;

/// <summary>
/// Registration is on the login screen of login type 2, which the Android host hands in as a
/// client parameter (the PC build keeps 0): the test hands it in the same way, then logs out of the
/// hall and registers through the program's windows against the stand-in server.
/// </summary>
[Collection("Program")]
public class RegistrationTests
{
    private const string Panel = "LoginController_Yuenan/MainPanel/";
    private const string Window = "LoginController_Yuenan/Windows/WindowMgr/windowList/RegisterAccountWindow/window/";
    private const string Context = "MainController/GlobalUI/MessageNotify/window/TextInfo/context";

    private readonly ProgramFixture _program;

    public RegistrationTests(ProgramFixture program)
    {
        _program = program;
    }

    [Fact]
    public void ATakenPhoneGetsItsMessageAndANewOneWithItsCodeIsLoggedInToTheHall()
    {
        _program.InHall();
        MonoManagerBase<ClientManager, IClientManager>.instance.clientWriter.loginType = 2;
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/UserInfo/PortraitBG\nwait 2\n"
            + "click HallController/Windows/WindowMgr/windowList/AccountPanel_V2/window/UserBindPanel/btnLoginOut\nwait 2\n"
            + "click MainController/GlobalUI/MessageNotify/window/Icon/btnOK\nwait 3\n"
            + "click " + Panel + "SelectLogin/BtnAccount\nclick " + Panel + "AccountLogin/btnRegister\nwait 1");

        ProgramFixture.Do("type " + Window + "Phone 13800000001\ntype " + Window + "Verification 123456\n"
            + "type " + Window + "Password newpass11\ntype " + Window + "PasswordConfirm newpass11\n"
            + "click " + Window + "BtnRegister\nwait 3");
        Assert.Equal("The account already exists, or the verify code is wrong.", ProgramFixture.TextOf(Context));

        StringWriter console = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(console);
        try
        {
            ProgramFixture.Do("click MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm\n"
                + "type " + Window + "Phone 13800000009\nclick " + Window + "BtnVerification\nwait 2");
        }
        finally
        {
            Console.SetOut(before);
        }
        string code = Regex.Match(console.ToString(), @"verify code for register 13800000009: (\d+)").Groups[1].Value;
        Assert.NotEqual("", code);
        ProgramFixture.Do("type " + Window + "Verification " + code + "\nclick " + Window + "BtnRegister");

        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(ProgramFixture.UserName) == "Player 0009", 30), "no hall for the new account:\n" + EngineHost.Show());
        // A new account has the default head.
        Assert.Equal("头像1", AccountTests.HallHead());
    }
}
