using System.Collections.Generic;
using QWData;
using UnityEngine;
using Xunit;

/// <summary>
/// The fishing game in a room entered by quick start, run through the program's own code against
/// the stand-in server: fish of the server's scene swim, a touch turns the gun and shoots there with
/// the bet taken, a net's hit is reported and a catch paid, another player's join, shot and leave
/// are seen, and the room's scene changes.
/// </summary>
[Collection("Program")]
public class FishingTests
{
    private const string Game = "GameController/";
    private const string Fish = Game + "GameSceneMgr/FishMgr/FishList";
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";

    private readonly ProgramFixture _program;

    public FishingTests(ProgramFixture program)
    {
        _program = program;
    }

    // Quick start from the hall, until the room's fish swim with some seconds to go before the
    // scene's end, when the game takes no input.
    private static void EnterRoom()
    {
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnStart");
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        Assert.True(ProgramFixture.RunUntil(() => Swimming().Count > 0 && scene.runTime + 10 < scene.totolTime, 30), "no fish:\n" + EngineHost.Show());
        ProgramFixture.Do("wait 0.5");
    }

    // The fish shown, as the program keeps them.
    private static List<GameFish> Swimming()
    {
        List<GameFish> list = new List<GameFish>();
        GameObject fishList = EngineHost.FindPath(Fish);
        if (fishList != null)
            foreach (GameFish f in fishList.GetComponentsInChildren<GameFish>())
                if (f.data != null && !f.isDead) list.Add(f);
        return list;
    }

    private static void BackToHall()
    {
        ProgramFixture.Do("click " + Game + "GameUI/MainPanel/BtnExit\nwait 1\nclick " + Notify + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 20), "no hall after the exit:\n" + EngineHost.Show());
    }

    [Fact]
    public void TheFishOfTheRoomsSceneSwimAlongTheirPaths()
    {
        _program.InHall();
        EnterRoom();

        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        GameFish fish = Swimming()[0];
        Vector3 from = fish.position;
        ProgramFixture.Do("wait 0.5");
        Assert.True(scene.id > 0 && fish.data.config != null, "scene " + scene.id);
        Assert.NotEqual(from, fish.position);
        BackToHall();
    }

    // One tap at a screen point: down for a frame, then up.
    private static void Tap(Vector3 screen)
    {
        ProgramFixture.Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0:0} {1:0}", screen.x, screen.y));
        EngineHost.Frame();
        ProgramFixture.Do("release");
        EngineHost.Frame();
    }

    private static IRoomUser Self { get { return DataModule<DataGame>.instance.room.getSelf(); } }

    private static string SeatText(IRoomUser user, string child)
    {
        return ProgramFixture.TextOf(Game + "GameUI/UserSeatPanel/TextInfo/" + user.seat + "/User/" + child);
    }

    [Fact]
    public void ATouchTurnsTheGunThereAndShootsWithTheBetTakenFromTheCoins()
    {
        _program.InHall();
        EnterRoom();
        ISeatGunMgr gun = GameController.instance.userSeatMgr.getSelfSeat().theGun;
        uint coins = Self.curBalance, bet = (uint)Self.curGun.Gun_level;

        Tap(new Vector3(900, 504, 0));
        Vector3 first = gun.getDirect();
        ProgramFixture.Do("wait 0.5");
        Tap(new Vector3(300, 200, 0));
        Vector3 second = gun.getDirect();
        Assert.True(first.x > 0 && first.y > 0 && second.x < 0 && second.y < 0, first + " then " + second);
        Assert.Equal((coins - 2 * bet).ToString(), SeatText(Self, "ScoreCount"));
        // The server took the same: its coins come back with the exit.
        BackToHall();
        Assert.Equal(coins - 2 * bet, DataModule<DataUser>.instance.coin);
    }

    // Where to touch so that a bullet from the gun (10 a second) meets the fish on its way.
    private static Vector3 Aim(GameFish fish)
    {
        Vector3 from = fish.position;
        ProgramFixture.Do("wait 0.1");
        Vector3 speed = (fish.position - from) / 0.1f, gun = GameController.instance.userSeatMgr.getSelfSeat().gunPoint, at = fish.position;
        for (int i = 0; i < 3; i++)
            at = fish.position + speed * (Vector3.Distance(gun, at) / 10f + 0.03f);
        return GameController.instance.theUICamera.WorldToScreenPoint(at);
    }

    [Fact]
    public void ANetOnAFishReportsTheHitAndTheServersCatchPaysBetTimesMultipleOnTheSeat()
    {
        _program.InHall();
        EnterRoom();
        uint bet = (uint)Self.curGun.Gun_level, caught = 0, before = 0;
        for (int shot = 0; shot < 40 && caught == 0; shot++)
        {
            List<GameFish> fish = Swimming().FindAll(f => Mathf.Abs(f.position.x) < 6f);
            if (fish.Count == 0) { ProgramFixture.Do("wait 0.5"); continue; }
            GameFish target = fish[0];
            Vector3 screen = Aim(target);
            before = Self.curBalance;
            Tap(screen);
            ProgramFixture.RunUntil(() => target.isDead || Self.curBalance >= before, 1.5);
            if (target.isDead) caught = target.data.config.BaseScore > 0 ? (uint)target.data.config.BaseScore : 1;
        }
        Assert.True(caught > 0, "no catch in 40 shots:\n" + EngineHost.Show());
        Assert.Equal((before - bet + bet * caught).ToString(), SeatText(Self, "ScoreCount"));
        BackToHall();
        Assert.Equal(before - bet + bet * caught, DataModule<DataUser>.instance.coin);
    }
}
