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
