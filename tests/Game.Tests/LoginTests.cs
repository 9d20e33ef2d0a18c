/*
 * Runs the built Example.dll as a separate dotnet process, writes the commands to its standard
 * input followed by show and quit, and reads back what it printed. Shown pulls one path's text
 * from the printed lines, so a test checks the hall's user name, the coin label or a notice after
 * the run. NewFolder starts the server if needed and hands each test a new working folder under
 * one temporary root, so a saved login carries over only between runs given the same folder. The
 * root is deleted when the test process exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job runs the real program (example/) as a user would, with typed commands, in a folder of
/// its own (its own saved player), against the stand-in server of this process.
/// </summary>
[Collection("Program")]
public class LoginTests
{
    // The waits leave room for a slow machine: each command is taken only when the one before is done.
    private const string Enter = "wait 5\ntoggle UpdateController/MainPanel/license/btnShow\nclick UpdateController/MainPanel/EnterGame\nwait 8\n";
    /// <summary>
    /// Opens the account window from the portrait, presses log out and confirms the notice.
    /// </summary>
    private const string Logout = "click HallController/MainPanel/TopPanel/UserInfo/PortraitBG\nwait 2\n"
        + "click HallController/Windows/WindowMgr/windowList/AccountPanel_V2/window/UserBindPanel/btnLoginOut\nwait 2\n"
        + "click MainController/GlobalUI/MessageNotify/window/Icon/btnOK\nwait 3\n";
    private const string Panel = "LoginController/MainPanel/LoginPanel/";
    private const string Reset = "LoginController/Windows/WindowMgr/windowList/PwdResetWindow/window/";
    private const string UserName = "HallController/MainPanel/TopPanel/UserInfo/UserName";

    private static readonly string s_Root = Path.Combine(Path.GetTempPath(), "game-login-" + Guid.NewGuid().ToString("N"));

    static LoginTests()
    {
        // Deletion is best effort: an IOException, e.g. a file still held open, is swallowed.
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(s_Root, true); } catch (IOException) { } };
    }

    private static string NewFolder()
    {
        TestServer.Start();
        string dir = Path.Combine(s_Root, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // Runs the program in dir with the commands, then show and quit; returns what it printed.
    private static string Run(string dir, string commands)
    {
        // The program's build output sits under example/bin/Debug beside the folder holding
        // EngineHost.AssetsPath; without it the test fails at once.
        string example = Path.Combine(Path.GetDirectoryName(EngineHost.AssetsPath), "example", "bin", "Debug", "net10.0", "Example.dll");
        Assert.True(File.Exists(example), "the program is not built: " + example);
        ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + example + "\"")
        {
            WorkingDirectory = dir,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        using (Process p = Process.Start(info))
        {
            // Standard error is read and discarded so a full error pipe cannot stall the child
            // process.
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            // Closing standard input after the commands marks the end of input for the child.
            p.StandardInput.Write(commands + "show\nquit\n");
            p.StandardInput.Close();
            // Reading all output before waiting keeps a full output pipe from blocking the child,
            // which then has 90 seconds to exit.
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(90000), "the program did not quit");
            return output;
        }
    }

    private static string Shown(string output, string path)
    {
        // Matches a whole printed line made of the path, a space and quoted text; e.g. the
        // UserName line with "Player Two" gives Player Two. With no such line it returns null.
        Match m = Regex.Match(output, "^" + Regex.Escape(path) + " \"([^\"]*)\"$", RegexOptions.Multiline);
        return m.Success ? m.Groups[1].Value : null;
    }

    [Fact]
    public void GuestLoginReachesTheHallWithTheServersNameForTheDevice()
    {
        string output = Run(NewFolder(), Enter);
        // A guest session shows a user name starting with Guest, and a coin label.
        Assert.StartsWith("Guest", Shown(output, UserName));
        Assert.NotNull(Shown(output, "HallController/MainPanel/TopPanel/TopList/GoldCoin/Coin"));
    }

    [Fact]
    public void AccountLoginReachesTheHallAndIsLoggedInAgainAutomaticallyOnTheNextStart()
    {
        string dir = NewFolder();
        string output = Run(dir, Enter + Logout
            + "type " + Panel + "InputAccount player2\ntype " + Panel + "InputPasswd pass2\nclick " + Panel + "btnLogin\nwait 5\n");
        Assert.Equal("Player Two", Shown(output, UserName));

        // A second run in the same folder with no login steps reaches the hall as Player Two from
        // the saved login.
        Assert.Equal("Player Two", Shown(Run(dir, Enter), UserName));
    }

    [Fact]
    public void WrongPasswordAndEmptyPasswordGetTheirMessagesAndNoLogin()
    {
        const string Context = "MainController/GlobalUI/MessageNotify/window/TextInfo/context";
        string dir = NewFolder();
        // An account with no password gets the length notice instead of a login.
        string empty = Run(dir, Enter + Logout + "type " + Panel + "InputAccount player1\nclick " + Panel + "btnLogin\nwait 1\n");
        Assert.Equal("Please enter a password of at least 2 characters.", Shown(empty, Context));

        string wrong = Run(dir, Enter + Logout + "type " + Panel + "InputAccount player1\ntype " + Panel + "InputPasswd wrongpass\nclick " + Panel + "btnLogin\nwait 4\n");
        Assert.Equal("The account or password is wrong.", Shown(wrong, Context));
        // No UserName line was printed, so the hall was never reached.
        Assert.Null(Shown(wrong, UserName));
    }

    [Fact]
    public void PasswordResetWithTheVerifyCodeLogsInWithTheNewPassword()
    {
        // The reset code is read from this process's console, where the server running in this
        // process prints it, so Console.Out is swapped for a StringWriter during both runs.
        StringWriter console = new StringWriter();
        TextWriter before = Console.Out;
        string dir = NewFolder();
        string output;
        Console.SetOut(console);
        try
        {
            Run(dir, Enter + Logout + "click " + Panel + "btnGetpasswd\nwait 1\n"
                + "type " + Reset + "Phone 13800000001\nclick " + Reset + "btnVerification\nwait 2\n");
            string code = Regex.Match(console.ToString(), @"verify code for reset 13800000001: (\d+)").Groups[1].Value;
            // An empty capture means no code was printed.
            Assert.NotEqual("", code);
            // The second run fills in the code and the new password twice and resets; it must end
            // in the hall as Player One.
            output = Run(dir, Enter + Logout + "click " + Panel + "btnGetpasswd\nwait 1\n"
                + "type " + Reset + "Phone 13800000001\ntype " + Reset + "Verification " + code + "\n"
                + "type " + Reset + "Password newpass11\ntype " + Reset + "PasswordConfirm newpass11\nclick " + Reset + "btnReset\nwait 5\n");
        }
        finally
        {
            Console.SetOut(before);
        }
        Assert.Equal("Player One", Shown(output, UserName));
    }
}
