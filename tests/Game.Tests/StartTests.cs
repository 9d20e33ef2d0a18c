using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ValbeRo;
using Xunit;

[Collection("Program")]
public class StartTests
{
    private const string License = "UpdateController/MainPanel/license/btnShow";

    private readonly ProgramFixture _program;

    public StartTests(ProgramFixture program)
    {
        _program = program;
    }

    [Fact]
    public void EnteringFromTheUpdateSceneMakesTheAutoLoginSceneCurrent()
    {
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.EnterButton), 30),
            "the Update scene never showed its enter button:\n" + EngineHost.Show());

        Toggle license = EngineHost.FindPath(License).GetComponent<Toggle>();
        if (!license.isOn)
            Assert.Equal("", EngineHost.Execute("toggle " + License));
        Assert.True(license.isOn);
        Assert.Equal("", EngineHost.Execute("click " + ProgramFixture.EnterButton));

        ISceneManager scenes = MonoManagerBase<LoadSceneManager, ISceneManager>.instance;
        Assert.True(ProgramFixture.RunUntil(() => scenes.curScene == SCENE.AUTOLOGIN, 15),
            "the current scene is " + scenes.curScene + ":\n" + EngineHost.Show());
        Assert.Equal("AutoLogin", SceneManager.GetActiveScene().name);
    }

    // Scene loads can overlap (each takes a frame or more); the scene LoadSceneManager reports as
    // current is the one on screen.
    [Fact]
    public void CurrentSceneIsTheUpdateSceneWhenItShowsItsEnterButton()
    {
        Assert.True(_program.EnterShown, "the Update scene never showed its enter button");
        Assert.Equal(SCENE.UPDATE_SKIN, _program.SceneWhenEnterShown);
    }
}
