using FishStructs;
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

        Assert.True(ProgramFixture.RunUntil(() => Self.isLocking && Self.lockFishId != 0, 20), "no fish locked:\n" + EngineHost.Show());
        Assert.True(ProgramFixture.RunUntil(() => !Self.isLocking, 20), "the lock did not end");
        FishingTests.BackToHall();
    }

    [Fact]
    public void TheFreezeSkillStopsTheRoomsFishForItsTime()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        UseSkill("BtnFrozen");

        Assert.True(ProgramFixture.RunUntil(() => scene.isFrozen, 20), "not frozen");
        GameFish fish = FishingTests.Swimming()[0];
        Vector3 at = fish.position;
        ProgramFixture.Do("wait 0.5");
        Assert.Equal(at, fish.position);
        Assert.True(ProgramFixture.RunUntil(() => !scene.isFrozen, 20), "still frozen");
        FishingTests.BackToHall();
    }

    [Fact]
    public void AutoFireShootsWithoutATouchUntilItIsClosed()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        uint coins = Self.curBalance;
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnOpen");

        Assert.True(ProgramFixture.RunUntil(() => Self.curBalance < coins - Self.curGun.Gun_level, 20), "no shots:\n" + EngineHost.Show());
        Assert.True(ProgramFixture.Shown(Panel + "AutoFire/BtnClose"), EngineHost.Show());
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnClose\nwait 0.2");
        Assert.False(GameController.instance.inputMgr.autoFire);
        Assert.True(ProgramFixture.Shown(Panel + "AutoFire/BtnOpen"), EngineHost.Show());
        FishingTests.BackToHall();
    }

    private static string GunText(IRoomUser user)
    {
        return ProgramFixture.TextOf("GameController/GameUI/UserSeatPanel/TextInfo/" + user.seat + "/GunLevel");
    }

    [Fact]
    public void TheGunsMultipleChangesWithinTheRoomsGunsAndTheTableSeesIt()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other"))
        {
            IRoomUser user = other.JoinMyRoom();
            string gunInfo = "click GameController/GameUI/UserSeatPanel/IconInfo/" + Self.seat + "/showUser/GunInfo/";
            Assert.Equal("10", GunText(Self));
            ProgramFixture.Do(gunInfo + "gunAdd\nwait 0.5");
            Assert.Equal("50", GunText(Self));
            Assert.Equal(2u, other.Next<PlayerInfoChangeRespone>(MsgType.PLAYERINFOCHANGERESPONE).gunid);

            // A gun past the room's guns is refused: the player keeps the gun held, the table hears nothing.
            other.Send(new ChangeGunRequest { uin = other.Uin, id = 9 });
            Assert.Equal(1u, other.Next<PlayerInfoChangeRespone>(MsgType.PLAYERINFOCHANGERESPONE).gunid);
            ProgramFixture.Do("wait 0.5");
            Assert.Equal("10", GunText(user));

            ProgramFixture.Do(gunInfo + "gunSub\nwait 0.5");
            Assert.Equal("10", GunText(Self));
            other.Send(new OutGameRequest { uin = other.Uin });
        }
        FishingTests.BackToHall();
    }

    [Fact]
    public void ThePlayerMovesToAFreeSeatAndATakenSeatIsRefused()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other"))
        {
            IRoomUser user = other.JoinMyRoom();
            UserSeat free = UserSeat.leftTop;
            while (free == Self.seat || free == user.seat) free++;

            string name = ProgramFixture.TextOf("GameController/GameUI/UserSeatPanel/TextInfo/" + Self.seat + "/User/UserName");
            ProgramFixture.Do("click GameController/GameUI/UserSeatPanel/IconInfo/" + free + "/showJoin/BtnJoin\nwait 0.5");
            Assert.Equal(free, Self.seat);
            Assert.Equal(name, ProgramFixture.TextOf("GameController/GameUI/UserSeatPanel/TextInfo/" + free + "/User/UserName"));
            Assert.Equal((uint)free, other.Next<PlayerJoinRespone>(MsgType.PLAYERJOINRESPONE).seatid);

            other.Send(new ChangeSeatRequest { uin = other.Uin, roomId = DataModule<DataGame>.instance.room.roomId, seatId = (byte)free });
            Assert.Equal(1, other.Next<ChangeSeatRespone>(MsgType.CHANGE_SEAT_RESPONE).result);

            // The other player takes a free seat, which the player tries before it is told: refused.
            UserSeat taken = UserSeat.leftTop;
            while (taken == Self.seat || taken == user.seat) taken++;
            other.Send(new ChangeSeatRequest { uin = other.Uin, roomId = DataModule<DataGame>.instance.room.roomId, seatId = (byte)taken });
            Assert.Equal(0, other.Next<ChangeSeatRespone>(MsgType.CHANGE_SEAT_RESPONE).result);
            ProgramFixture.Do("click GameController/GameUI/UserSeatPanel/IconInfo/" + taken + "/showJoin/BtnJoin\nwait 0.5");
            Assert.Equal("This seat is taken.", ProgramFixture.TextOf("MainController/GlobalUI/MessageNotify/window/TextInfo/context"));
            ProgramFixture.Do("click MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm");
            other.Send(new OutGameRequest { uin = other.Uin });
        }
        FishingTests.BackToHall();
    }

    [Fact]
    public void AnotherPlayersCatchesChargeItsEnergyGunWhichFiresForItsTime()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other"))
        {
            IRoomUser user = other.JoinMyRoom();
            ISeatGunMgr gun = GameController.getUserSeat(user.seat).theGun;

            // Shots whose nets hit every fish shown, until the catches fill the energy.
            for (uint order = 1; gun.curSeatGunType != SeatGunType.Energy && order < 30; order++)
            {
                other.Send(new ShootRequest { uin = other.Uin, order = order, x = 0, y = 10000 });
                HitFishRequest hit = new HitFishRequest { uin = other.Uin, order = order };
                foreach (GameFish f in FishingTests.Swimming()) hit.fishdata.Add(new FishData { fishid = f.data.id });
                other.Send(hit);
                ProgramFixture.Do("wait 0.3");
            }
            Assert.True(gun.curSeatGunType == SeatGunType.Energy, "no energy gun:\n" + EngineHost.Show());
            Assert.True(ProgramFixture.RunUntil(() => gun.curSeatGunType != SeatGunType.Energy, 20), "the energy gun did not end");
            other.Send(new OutGameRequest { uin = other.Uin });
        }
        FishingTests.BackToHall();
    }

    [Fact]
    public void ATorpedoFromTheRoomsListIsTakenAndPaysWhatItCatches()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        string list = Panel + "BtnListTorpedo/";
        uint coins = Self.curBalance;
        ProgramFixture.Do("click " + list + "BtnTorpedoOpen");
        int held = int.Parse(ProgramFixture.TextOf(list + "TorpedoList/BtnTorpedo1/QWText"));

        ProgramFixture.Do("click " + list + "TorpedoList/BtnTorpedo1\nwait 0.5");
        Assert.Equal((held - 1).ToString(), ProgramFixture.TextOf(list + "TorpedoList/BtnTorpedo1/QWText"));
        ProgramFixture.Do("click " + list + "BtnTorpedoOpen");
        FishingTests.BackToHall();
        Assert.True(DataModule<DataUser>.instance.coin > coins, "the torpedo paid nothing: " + coins + " then " + DataModule<DataUser>.instance.coin);
    }

    // The fired torpedo flies to its bomb, whose end kills the fish the server says it caught.
    [Fact]
    public void AFiredTorpedoShowsItsBombAndTheFishItCaughtDieWhenTheBombIsDone()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        string list = Panel + "BtnListTorpedo/";
        const string bomb = "GameController/GameSceneMgr/EffectMgr/TorpedoBombEfftMgr/TorpedoBomb/Bomb";
        System.Collections.Generic.List<GameFish> fish = FishingTests.Swimming();
        ProgramFixture.Do("click " + list + "BtnTorpedoOpen\nclick " + list + "TorpedoList/BtnTorpedo1");

        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(bomb), 20), "no bomb:\n" + EngineHost.Show());
        Assert.DoesNotContain(fish, f => f.isDead);
        Assert.True(ProgramFixture.RunUntil(() => fish.Exists(f => f.isDead), 20), "no fish killed by the bomb:\n" + EngineHost.Show());
        Assert.True(ProgramFixture.RunUntil(() => !ProgramFixture.Shown(bomb), 20), "the bomb stays:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + list + "BtnTorpedoOpen");
        FishingTests.BackToHall();
    }

    // Shots at the special fish on screen: a chest caught gives one item of each skill, a card its
    // tickets, a bomb of its kind shows its beams at the fish of its target kind.
    [Fact]
    public void TheSpecialFishCaughtGiveTheirItemsAndTicketsAndBombTheirFish()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        const string body = "GameController/GameSceneMgr/EffectMgr/TypeBombEffectMgr/TypeBombBody";
        const string tickets = Panel + "BtnPrize/Lottery/LotteryCount";
        int locks = int.Parse(ProgramFixture.TextOf(Panel + "BtnLock/ItemCount")), freezes = int.Parse(ProgramFixture.TextOf(Panel + "BtnFrozen/ItemCount"));
        int before = int.Parse(ProgramFixture.TextOf(tickets));
        bool chest = false, card = false, bomb = false;
        for (System.DateTime end = System.DateTime.Now.AddSeconds(45); System.DateTime.Now < end && !(chest && card && bomb);)
        {
            GameFish target = FishingTests.Swimming().Find(f => f.fishType != FishType.Normal && Mathf.Abs(f.position.x) < 6f);
            if (target == null) { ProgramFixture.Do("wait 0.5"); continue; }
            FishingTests.Tap(FishingTests.Aim(target));
            ProgramFixture.RunUntil(() => { bomb |= ProgramFixture.Shown(body); return target.isDead; }, 1.5);
            ProgramFixture.RunUntil(() => { bomb |= ProgramFixture.Shown(body); return false; }, 0.5);
            chest = ProgramFixture.TextOf(Panel + "BtnLock/ItemCount") == (locks + 1).ToString();
            card = ProgramFixture.TextOf(tickets) == (before + 2).ToString();
        }
        Assert.True(chest && card && bomb, "chest " + chest + ", card " + card + ", bomb " + bomb + ":\n" + EngineHost.Show());
        Assert.Equal((freezes + 1).ToString(), ProgramFixture.TextOf(Panel + "BtnFrozen/ItemCount"));
        FishingTests.BackToHall();
    }

    [Fact]
    public void TheBetsOfTheShotsRaiseThePlayersLevel()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        uint level = DataModule<DataUser>.instance.level;
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnOpen");

        Assert.True(ProgramFixture.RunUntil(() => DataModule<DataUser>.instance.level > level, 20), "no level up from " + level);
        Assert.Equal(DataModule<DataUser>.instance.level, Self.userLevel);
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnClose");
        FishingTests.BackToHall();
    }

    [Fact]
    public void AnotherPlayersCatchOfABigFishIsBroadcastInTheRoom()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other"))
        {
            string nick = other.JoinMyRoom().name;

            // Shots whose nets hit every fish shown, until a big fish is caught.
            bool caught = false;
            for (uint order = 1; !caught && order < 60; order++)
            {
                other.Send(new ShootRequest { uin = other.Uin, order = order, x = 0, y = 10000 });
                HitFishRequest hit = new HitFishRequest { uin = other.Uin, order = order };
                foreach (GameFish f in FishingTests.Swimming()) hit.fishdata.Add(new FishData { fishid = f.data.id });
                other.Send(hit);
                ProgramFixture.Do("wait 0.2");
                caught = EngineHost.Show().Contains(nick + " caught in ");
            }
            Assert.True(ProgramFixture.RunUntil(() => EngineHost.Show().Contains(nick + " caught in "), 15), "no broadcast:\n" + EngineHost.Show());
            other.Send(new OutGameRequest { uin = other.Uin });
        }
        FishingTests.BackToHall();
    }

    [Fact]
    public void ASkillWithNoItemsLeftIsRefusedByTheServer()
    {
        _program.InHall();
        using (FishingTests.OtherPlayer poor = new FishingTests.OtherPlayer("player3", "pass3", "feature-tests-poor"))
        {
            poor.Send(new IntoGameRequest { uin = poor.Uin, room_id = 16781313 });
            Assert.Equal((short)1, poor.Next<IntoGameRespone>(MsgType.INTOGAMERESPONE).intoroom_flag);
            poor.Send(new protoUseItemRequest { uin = poor.Uin, itemTypeId = (uint)PropsType.TYPE_LOCK_FISH_SKILL, num = 1 });
            Assert.Equal(-1, poor.Next<protoUseItemResponse>(MsgType.USE_ITEM_RESPONSE).result);
            poor.Send(new OutGameRequest { uin = poor.Uin });
        }
    }
}
