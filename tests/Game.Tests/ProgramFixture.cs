using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using ValbeRo;
using Xunit;

// The engine world and the game's singletons are process-wide: every test that needs the running
// program is in this collection and shares one start of it.
[CollectionDefinition("Program")]
public class ProgramCollection : ICollectionFixture<ProgramFixture>
{
}

/// <summary>
/// Starts the stand-in server in-process and the real program from the Start scene, with
/// PlayerPrefs in a fresh folder, and runs it to where it waits for the player: the Update scene
/// showing its enter button.
/// </summary>
public sealed class ProgramFixture : IDisposable
{
    public const string EnterButton = "UpdateController/MainPanel/EnterGame";
    private const string License = "UpdateController/MainPanel/license/btnShow";

    private readonly string _dataPath;

    public readonly bool EnterShown;

    /// <summary>LoadSceneManager's current scene when the enter button first showed.</summary>
    public readonly SCENE SceneWhenEnterShown;

    public ProgramFixture()
    {
        _dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(_dataPath);
        EngineHost.DataPath = _dataPath;

        TestServer.Start();

        EngineHost.LoadScene("Start");
        if (!RunUntil(() => MainController.isCreatedInstance() && NetManager.isCreatedInstance(), 30))
            throw new InvalidOperationException("the program never brought up its managers:\n" + EngineHost.Show());
        EnterShown = RunUntil(() => Shown(EnterButton), 30);
        if (EnterShown)
            SceneWhenEnterShown = MonoManagerBase<LoadSceneManager, ISceneManager>.instance.curScene;
    }

    /// <summary>What entering showed: the commands' answers and the scene current after them.</summary>
    public string EnterAnswers { get; private set; }
    public string SceneAfterEnter { get; private set; }

    /// <summary>
    /// Accepts the licence and enters from the Update scene as the player does, once for every test
    /// that goes on from there, whichever comes first.
    /// </summary>
    public void Enter()
    {
        if (EnterAnswers != null)
            return;
        EnterAnswers = "";
        if (!EngineHost.FindPath(License).GetComponent<UnityEngine.UI.Toggle>().isOn)
            EnterAnswers += EngineHost.Execute("toggle " + License);
        EnterAnswers += EngineHost.Execute("click " + EnterButton);
        ISceneManager scenes = MonoManagerBase<LoadSceneManager, ISceneManager>.instance;
        RunUntil(() => scenes.curScene == SCENE.AUTOLOGIN, 15);
        SceneAfterEnter = scenes.curScene + " " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }

    public const string UserName = "HallController/MainPanel/TopPanel/UserInfo/UserName";

    private const string Notice = "MainController/GlobalUI/MessageNotify/window/Icon/";

    /// <summary>
    /// Enters if no test has yet, and waits for the hall: each job of the hall starts there. Where a
    /// test that failed left the program elsewhere, it is brought back as the player would: a notice
    /// answered, a room left by its exit, the login screen passed as the guest.
    /// </summary>
    public void InHall()
    {
        Enter();
        string[] ways = { Notice + "btnOK", Notice + "btnConfirm", "GameController/GameUI/MainPanel/BtnExit", "LoginController/MainPanel/LoginPanel/btnGuest" };
        for (int tries = 0; tries < 8 && !RunUntil(() => Shown(UserName), tries == 0 ? 30 : 5); tries++)
        {
            string way = Array.Find(ways, Shown);
            if (way != null)
                EngineHost.Execute("click " + way);
        }
        Assert.True(Shown(UserName), "no hall:\n" + EngineHost.Show());
    }

    /// <summary>Runs typed commands, one a line, each of which must be taken without an answer.</summary>
    public static void Do(string commands)
    {
        foreach (string line in commands.Split('\n'))
            Assert.True(EngineHost.Execute(line) == "", line + ":\n" + EngineHost.Show());
    }

    /// <summary>The text of an active object, or null where none is shown.</summary>
    public static string TextOf(string path)
    {
        GameObject go = EngineHost.FindPath(path);
        return go != null && go.activeInHierarchy ? go.GetComponent<UnityEngine.UI.Text>().text : null;
    }

    public static bool Shown(string path)
    {
        GameObject go = EngineHost.FindPath(path);
        return go != null && go.activeInHierarchy;
    }

    /// <summary>Runs the program's frames until done holds or the time is up; tells which.</summary>
    public static bool RunUntil(Func<bool> done, double seconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.Elapsed.TotalSeconds > seconds)
                return false;
            EngineHost.RunFor(0.02f);
        }
        return true;
    }

    public void Dispose()
    {
        try { Directory.Delete(_dataPath, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
    }
}
