using System.Collections.Generic;
using QWData;
using UnityEngine;
using Xunit;

/// <summary>
/// The game room's features beside shooting, run through the program's own code against the
/// stand-in server: locking a fish and freezing the room's fish with the skill buttons, each
/// taking one item and running for its time.
/// </summary>
[Collection("Program")]
public class GameFeatureTests
{
    private const string Panel = "GameController/GameUI/MainPanel/";

    private readonly ProgramFixture _program;

    public GameFeatureTests(ProgramFixture program)
    {
        _program = program;
    }

    private static IRoomUser Self { get { return DataModule<DataGame>.instance.room.getSelf(); } }

    // Presses a skill button; returns the items held before.
    private static int UseSkill(string button)
    {
        int held = int.Parse(ProgramFixture.TextOf(Panel + button + "/ItemCount"));
        ProgramFixture.Do("click " + Panel + button + "/Button\nwait 0.5");
        Assert.Equal((held - 1).ToString(), ProgramFixture.TextOf(Panel + button + "/ItemCount"));
        return held;
    }

    [Fact]
    public void TheLockSkillLocksAFishUntilItsTimeIsUp()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        UseSkill("BtnLock");

        Assert.True(ProgramFixture.RunUntil(() => Self.isLocking && Self.lockFishId != 0, 3), "no fish locked:\n" + EngineHost.Show());
        Assert.True(ProgramFixture.RunUntil(() => !Self.isLocking, 8), "the lock did not end");
        FishingTests.BackToHall();
    }

    [Fact]
    public void TheFreezeSkillStopsTheRoomsFishForItsTime()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        UseSkill("BtnFrozen");

        Assert.True(ProgramFixture.RunUntil(() => scene.isFrozen, 3), "not frozen");
        GameFish fish = FishingTests.Swimming()[0];
        Vector3 at = fish.position;
        ProgramFixture.Do("wait 0.5");
        Assert.Equal(at, fish.position);
        Assert.True(ProgramFixture.RunUntil(() => !scene.isFrozen, 5), "still frozen");
        FishingTests.BackToHall();
    }
}
