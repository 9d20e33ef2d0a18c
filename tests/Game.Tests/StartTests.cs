using UnityEngine;
using ValbeRo;
using Xunit;

[Collection("Program")]
public class StartTests
{
    private readonly ProgramFixture _program;

    public StartTests(ProgramFixture program)
    {
        _program = program;
    }

    [Fact]
    public void EnteringFromTheUpdateSceneMakesTheAutoLoginSceneCurrent()
    {
        _program.Enter();
        Assert.Equal("", _program.EnterAnswers);
        Assert.True(_program.SceneAfterEnter == "AUTOLOGIN AutoLogin", "the current scene is " + _program.SceneAfterEnter + ":\n" + EngineHost.Show());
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
