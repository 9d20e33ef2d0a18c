/*
 * Every test drives one shared running program through ProgramFixture: Do sends command lines
 * (click, wait, touch, release) to scene paths, TextOf and Shown read the scene back, and RunUntil
 * polls a condition for up to the given seconds. Failure messages carry the EngineHost.Show dump.
 * Each test starts from InHall, enters a room through FishingTests.EnterRoom and must end with
 * BackToHall, mostly inside finally so a failure does not leave the next test in a room. A
 * FishingTests.OtherPlayer speaks the protocol directly as a second seat, sending requests and
 * reading typed replies with Next, so a test can act for the table and check what it hears.
 */
using System.Collections.Generic;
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
    /// <summary>
    /// Path prefix of the room's main panel; button and list names are appended to it.
    /// </summary>
    private const string Panel = "GameController/GameUI/MainPanel/";

    private readonly ProgramFixture _program;

    public GameFeatureTests(ProgramFixture program)
    {
        _program = program;
    }

    /// <summary>
    /// Looked up afresh on every use, so polls inside RunUntil see the room's self user as it is at
    /// that moment, after a seat change or a lock.
    /// </summary>
    private static IRoomUser Self { get { return DataModule<DataGame>.instance.room.getSelf(); } }

    // Presses a skill button; returns the items held before.
    private static int UseSkill(string button)
    {
        // Parses the item count label before the click, then waits up to 15 seconds for that label
        // to read one less, e.g. "3" becoming "2"; a label that is not a number makes int.Parse
        // throw.
        int held = int.Parse(ProgramFixture.TextOf(Panel + button + "/ItemCount"));
        ProgramFixture.Do("click " + Panel + button + "/Button");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(Panel + button + "/ItemCount") == (held - 1).ToString(), 15), "no item used:\n" + EngineHost.Show());
        return held;
    }

    [Fact]
    public void TheLockSkillLocksAFishUntilItsTimeIsUp()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        UseSkill("BtnLock");

        // The lock must start with a non-zero fish id and then end on its own within 20 seconds,
        // with no further input.
        Assert.True(ProgramFixture.RunUntil(() => Self.isLocking && Self.lockFishId != 0, 20), "no fish locked:\n" + EngineHost.Show());
        Assert.True(ProgramFixture.RunUntil(() => !Self.isLocking, 20), "the lock did not end");
        FishingTests.BackToHall();
    }

    [Fact]
    public void TheFreezeSkillStopsTheRoomsFishForItsTimeUnderItsOverlay()
    {
        // Shown only while the room is frozen; checked both during and after the freeze.
        const string overlay = "GameController/GameSceneMgr/EffectMgr/FrozenEffectMgr/FrozenEffect";
        _program.InHall();
        FishingTests.EnterRoom();
        // Taken once before the skill is used; its isFrozen is then polled for both the start and
        // the end of the freeze.
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        try
        {
            UseSkill("BtnFrozen");
            Assert.True(ProgramFixture.RunUntil(() => scene.isFrozen, 20), "not frozen");
            Assert.True(ProgramFixture.Shown(overlay), "no frozen overlay:\n" + EngineHost.Show());
            // Needs at least one swimming fish; the first one's position must not change at all
            // across half a second of frozen play.
            GameFish fish = FishingTests.Swimming()[0];
            Vector3 at = fish.position;
            ProgramFixture.Do("wait 0.5");
            Assert.Equal(at, fish.position);
            Assert.True(ProgramFixture.RunUntil(() => !scene.isFrozen, 20), "still frozen");
            Assert.False(ProgramFixture.Shown(overlay), "the frozen overlay stays:\n" + EngineHost.Show());
        }
        finally
        {
            // Runs even when an assertion fails, so the next test in the shared program starts
            // from the hall.
            FishingTests.BackToHall();
        }
    }

    [Fact]
    public void AutoFireShootsWithoutATouchUntilItIsClosed()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnOpen");

        // Its shots are numbered from the room's first (their catches may outpay their bets).
        Assert.True(ProgramFixture.RunUntil(() => FishingTests.LastShot() >= 3, 20), "no shots:\n" + EngineHost.Show());
        // Once firing, the panel has swapped its open button for the close button.
        Assert.True(ProgramFixture.Shown(Panel + "AutoFire/BtnClose"), EngineHost.Show());
        // The short wait lets the click reach the input manager before its autoFire flag is read.
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnClose\nwait 0.2");
        Assert.False(GameController.instance.inputMgr.autoFire);
        Assert.True(ProgramFixture.Shown(Panel + "AutoFire/BtnOpen"), EngineHost.Show());
        FishingTests.BackToHall();
    }

    private static string GunText(IRoomUser user)
    {
        // The seat enum is turned into its name in the path, so each seat's label sits under a
        // child named after that seat.
        return ProgramFixture.TextOf("GameController/GameUI/UserSeatPanel/TextInfo/" + user.seat + "/GunLevel");
    }

    [Fact]
    public void TheGunsMultipleChangesWithinTheRoomsGunsAndTheTableSeesIt()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        // The using block disposes the second player's connection even when an assertion inside
        // fails.
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other"))
        {
            IRoomUser user = other.JoinMyRoom();
            // Click prefix for the gun buttons under the player's own seat; gunAdd and gunSub are
            // appended to it.
            string gunInfo = "click GameController/GameUI/UserSeatPanel/IconInfo/" + Self.seat + "/showUser/GunInfo/";
            Assert.Equal("10", GunText(Self));
            // One step up changes the label from "10" to "50", and the other player hears the
            // player's new gun id, 2.
            ProgramFixture.Do(gunInfo + "gunAdd\nwait 0.5");
            Assert.Equal("50", GunText(Self));
            Assert.Equal(2u, other.Next<PlayerInfoChangeRespone>(MsgType.PLAYERINFOCHANGERESPONE).gunid);

            // A gun past the room's guns is refused: the player keeps the gun held, the table hears nothing.
            other.Send(new ChangeGunRequest { uin = other.Uin, id = 9 });
            // The refusal comes back to the other player as a change notice naming the gun id it
            // still holds, 1.
            Assert.Equal(1u, other.Next<PlayerInfoChangeRespone>(MsgType.PLAYERINFOCHANGERESPONE).gunid);
            ProgramFixture.Do("wait 0.5");
            // On the program's side the other seat's label still reads "10".
            Assert.Equal("10", GunText(user));

            // One step down returns the player to the first gun's "10".
            ProgramFixture.Do(gunInfo + "gunSub\nwait 0.5");
            Assert.Equal("10", GunText(Self));
            // Leaves the room before the using block disposes the connection.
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
            // Walks the seat enum from leftTop to the first seat neither player holds; with the
            // player at leftTop and the other at the next value, free is the third value.
            UserSeat free = UserSeat.leftTop;
            while (free == Self.seat || free == user.seat) free++;

            // Name shown under the player's seat before the move; it must reappear under the new
            // seat.
            string name = ProgramFixture.TextOf("GameController/GameUI/UserSeatPanel/TextInfo/" + Self.seat + "/User/UserName");
            ProgramFixture.Do("click GameController/GameUI/UserSeatPanel/IconInfo/" + free + "/showJoin/BtnJoin\nwait 0.5");
            Assert.Equal(free, Self.seat);
            Assert.Equal(name, ProgramFixture.TextOf("GameController/GameUI/UserSeatPanel/TextInfo/" + free + "/User/UserName"));
            // The other player hears the move as a join notice whose seat id is the seat's enum
            // value.
            Assert.Equal((uint)free, other.Next<PlayerJoinRespone>(MsgType.PLAYERJOINRESPONE).seatid);

            // Asking for the seat the player now holds gets result 1, the refusal; a granted seat
            // answers 0, as further down.
            other.Send(new ChangeSeatRequest { uin = other.Uin, roomId = DataModule<DataGame>.instance.room.roomId, seatId = (byte)free });
            Assert.Equal(1, other.Next<ChangeSeatRespone>(MsgType.CHANGE_SEAT_RESPONE).result);

            // The other player takes a free seat, which the player tries before it is told: refused.
            UserSeat taken = UserSeat.leftTop;
            while (taken == Self.seat || taken == user.seat) taken++;
            // The search runs again now that the player has moved, so it can land on the player's
            // old seat; the other player is granted it with result 0.
            other.Send(new ChangeSeatRequest { uin = other.Uin, roomId = DataModule<DataGame>.instance.room.roomId, seatId = (byte)taken });
            Assert.Equal(0, other.Next<ChangeSeatRespone>(MsgType.CHANGE_SEAT_RESPONE).result);
            // The click goes out before the program hears of the other's move, so the join button
            // is still there; the server's refusal shows as a notice, which the next click
            // confirms and closes.
            ProgramFixture.Do("click GameController/GameUI/UserSeatPanel/IconInfo/" + taken + "/showJoin/BtnJoin\nwait 0.5");
            Assert.Equal("This seat is taken.", ProgramFixture.TextOf("MainController/GlobalUI/MessageNotify/window/TextInfo/context"));
            ProgramFixture.Do("click MainController/GlobalUI/MessageNotify/window/Icon/btnConfirm");
            other.Send(new OutGameRequest { uin = other.Uin });
        }
        FishingTests.BackToHall();
    }

    // The multiple a fish of the server's scene pays, from the game's fish table.
    private static uint Multiple(uint fishId)
    {
        // Maps the server's fish id to its fish type, then takes BaseScore from the fish table row
        // with that type id, cast to uint.
        return (uint)LanvoVex.DictManager.instance.getConfigById<LanvoVex.tDictFish>(LanvoVex.tDictFish.ItemDefine.FishTypeID, TestServer.Start().FishTypeOf(fishId)).BaseScore;
    }

    // Another player's shot whose net hits every fish shown.
    private static void HitAll(FishingTests.OtherPlayer other, uint order)
    {
        // Shoots at x 0, y 10000, then reports a hit with the same order number on the id of every
        // fish the program shows at that moment; with no fish shown the hit lists none.
        other.Send(new ShootRequest { uin = other.Uin, order = order, x = 0, y = 10000 });
        HitFishRequest hit = new HitFishRequest { uin = other.Uin, order = order };
        foreach (GameFish f in FishingTests.Swimming()) hit.fishdata.Add(new FishData { fishid = f.data.id });
        other.Send(hit);
    }

    [Fact]
    public void AnotherPlayersCatchesChargeItsEnergyGunWhichFiresForItsTimeAndPaysTwice()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        // Not in a using block, because the finally below must send OutGameRequest before Dispose
        // whatever fails.
        FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other");
        try
        {
            IRoomUser user = other.JoinMyRoom();
            // The gun of the other player's seat as the program sees it; its type turns Energy
            // when the catches fill the energy.
            ISeatGunMgr gun = GameController.getUserSeat(user.seat).theGun;

            // Shots whose nets hit every fish shown, until the catches fill the energy.
            uint order = 1;
            // Starts at order 1 and stops at the energy gun or after order 29; order is left at
            // the next unused number for the shots below.
            for (; gun.curSeatGunType != SeatGunType.Energy && order < 30; order++)
            {
                HitAll(other, order);
                ProgramFixture.Do("wait 0.3");
            }
            Assert.True(gun.curSeatGunType == SeatGunType.Energy, "no energy gun:\n" + EngineHost.Show());

            // The catches after the one that filled the energy pay twice while it fires.
            Assert.True(other.Next<protoDoubleRewardNotice>(MsgType.PROTO_DOUBLE_REWARD).timeLeft > 0);
            // Reads one hit reply and drops it, so the reply later checked for double pay comes
            // after it.
            other.Next<HitFishRespone>(MsgType.HITFISHRESPONE);
            // The fish hit, those of a new scene too, until one is caught or the energy gun ends.
            List<GameFish> shown = new List<GameFish>();
            // Each poll records the fish shown, fires another hit with the next order number and
            // waits 0.3 seconds. It stops at the first dead fish among all recorded ones, from any
            // scene, or when the energy gun ends, after at most 20 seconds.
            ProgramFixture.RunUntil(() => { shown.AddRange(FishingTests.Swimming()); HitAll(other, order++); ProgramFixture.Do("wait 0.3"); return shown.Exists(f => f.isDead) || gun.curSeatGunType != SeatGunType.Energy; }, 20);
            Assert.True(shown.Exists(f => f.isDead), "no catch while the energy gun fired:\n" + EngineHost.Show());
            // The catch must fall while the gun is still Energy, so its pay is the doubled one.
            Assert.Equal(SeatGunType.Energy, gun.curSeatGunType);
            // The bet is the other player's current gun level.
            uint bet = (uint)user.curGun.Gun_level;
            // Each fish in the next hit reply scores twice the bet times its multiple: a bet of 10
            // on a fish of multiple 5 scores 100.
            Assert.All(other.Next<HitFishRespone>(MsgType.HITFISHRESPONE).fishdata, f => Assert.Equal(2 * bet * Multiple(f.fishid), f.score));
            Assert.True(ProgramFixture.RunUntil(() => gun.curSeatGunType != SeatGunType.Energy, 20), "the energy gun did not end");
        }
        finally
        {
            // Leaves the room and disposes the second player even when an assertion above failed.
            other.Send(new OutGameRequest { uin = other.Uin });
            other.Dispose();
            FishingTests.BackToHall();
        }
    }

    // The player's own catches fill its energy: its energy gun flies in, shoots where touched and
    // flies off when its time is up.
    [Fact]
    public void ThePlayersEnergyGunShootsWhereTouchedForItsTime()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        const string effects = "GameController/GameSceneMgr/EffectMgr/EnergyEffectMgr/";
        ISeatInfo seat = GameController.getSelfSeat();
        // Parent of the player's bullets, a child of BulletMgr named after the player's seat.
        Transform bullets = EngineHost.FindPath("GameController/GameSceneMgr/BulletMgr/" + Self.seat).transform;
        try
        {
            // A held touch at the screen centre keeps shooting until the catches fill the energy,
            // for up to 30 seconds.
            ProgramFixture.Do("touch 640 360");
            Assert.True(ProgramFixture.RunUntil(() => seat.theGun.curSeatGunType == SeatGunType.Energy, 30), "no energy gun:\n" + EngineHost.Show());
            // The energy gun's arrival shows its Gun_6_Item effect.
            Assert.True(ProgramFixture.Shown(effects + "Gun_6_Item"), EngineHost.Show());

            // Direction from the gun point to the world point under screen position 1000, 600
            // through the UI camera. Its z is zeroed so the comparison below stays in the screen
            // plane.
            Vector3 aim = GameController.instance.theUICamera.ScreenToWorldPoint(new Vector3(1000, 600, 0)) - seat.gunPoint;
            aim.z = 0;
            ProgramFixture.Do("touch 1000 600");
            // Some bullet of the seat must fly within about 8 degrees of that direction, since the
            // cosine of 8.1 degrees is 0.99, within 3 seconds of the touch moving.
            Assert.True(ProgramFixture.RunUntil(() => System.Array.Exists(bullets.GetComponentsInChildren<Rigidbody2D>(),
                b => Vector3.Dot(((Vector3)b.velocity).normalized, aim.normalized) > 0.99f), 3), "no bullet to the touch:\n" + EngineHost.Show());
            Assert.Equal(SeatGunType.Energy, seat.theGun.curSeatGunType);
            // Ends the touch; the gun's end then shows Gun_6_Dis, which must go away again.
            ProgramFixture.Do("release");
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(effects + "Gun_6_Dis"), 20), "the energy gun did not end:\n" + EngineHost.Show());
            Assert.True(ProgramFixture.RunUntil(() => !ProgramFixture.Shown(effects + "Gun_6_Dis"), 20), "its end stays:\n" + EngineHost.Show());
        }
        finally
        {
            // Releases again so no held touch carries into the next test.
            ProgramFixture.Do("release");
            FishingTests.BackToHall();
        }
    }

    // A torpedo pays its worth (its sell price) over the fish it catches, shown on the seat at once.
    [Fact]
    public void ATorpedoFromTheRoomsListIsTakenAndPaysItsWorthToTheSeat()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        string list = Panel + "BtnListTorpedo/";
        string coins = "GameController/GameUI/UserSeatPanel/TextInfo/" + Self.seat + "/User/ScoreCount";
        // Balance before use and the torpedo type's sell price from the server; the seat's label
        // must later read their sum.
        uint before = Self.curBalance, worth = TestServer.Start().FindTorpedoType(4000007).SellPrice;
        ProgramFixture.Do("click " + list + "BtnTorpedoOpen");
        Assert.Equal("Silver Torpedo", ProgramFixture.TextOf(list + "TorpedoList/BtnTorpedo2/Name"));
        // Items held of the list's second torpedo, read from its label.
        int held = int.Parse(ProgramFixture.TextOf(list + "TorpedoList/BtnTorpedo2/QWText"));

        try
        {
            ProgramFixture.Do("click " + list + "TorpedoList/BtnTorpedo2\nwait 0.5");
            Assert.Equal((held - 1).ToString(), ProgramFixture.TextOf(list + "TorpedoList/BtnTorpedo2/QWText"));
            // The seat's score label must read balance plus worth as plain digits, e.g. 1000 and
            // 500 giving "1500".
            Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.TextOf(coins) == (before + worth).ToString(), 20), "no worth on the seat:\n" + EngineHost.Show());

            // A reply that comes while the list is closed leaves the torpedo usable when it opens again.
            ProgramFixture.Do("click " + list + "TorpedoList/BtnTorpedo2\nclick " + list + "BtnTorpedoOpen\nwait 1\nclick " + list + "BtnTorpedoOpen\n"
                + "click " + list + "TorpedoList/BtnTorpedo2\nwait 0.5");
            // Uses one, closes the list at once, waits for the reply, reopens and uses another;
            // with the first use that makes three fewer than held.
            Assert.Equal((held - 3).ToString(), ProgramFixture.TextOf(list + "TorpedoList/BtnTorpedo2/QWText"));
        }
        finally
        {
            // The same button toggles the list, so this closes it before leaving the room.
            ProgramFixture.Do("click " + list + "BtnTorpedoOpen");
            FishingTests.BackToHall();
        }
    }

    // The fired torpedo flies to its bomb, whose end kills the fish the server says it caught.
    [Fact]
    public void AFiredTorpedoShowsItsBombAndTheFishItCaughtDieWhenTheBombIsDone()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        string list = Panel + "BtnListTorpedo/";
        const string bomb = "GameController/GameSceneMgr/EffectMgr/TorpedoBombEfftMgr/TorpedoBomb/Bomb";
        // The fish shown before the torpedo is fired; deaths are checked only among these.
        System.Collections.Generic.List<GameFish> fish = FishingTests.Swimming();
        // Opens the list and fires its first torpedo.
        ProgramFixture.Do("click " + list + "BtnTorpedoOpen\nclick " + list + "TorpedoList/BtnTorpedo1");

        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(bomb), 20), "no bomb:\n" + EngineHost.Show());
        // While the bomb shows, none of those fish is dead yet.
        Assert.DoesNotContain(fish, f => f.isDead);
        Assert.True(ProgramFixture.RunUntil(() => fish.Exists(f => f.isDead), 20), "no fish killed by the bomb:\n" + EngineHost.Show());
        Assert.True(ProgramFixture.RunUntil(() => !ProgramFixture.Shown(bomb), 20), "the bomb stays:\n" + EngineHost.Show());
        // Closes the list with its toggle button.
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
        // Item counts before the shots; each chest caught adds one to both.
        int locks = int.Parse(ProgramFixture.TextOf(Panel + "BtnLock/ItemCount")), freezes = int.Parse(ProgramFixture.TextOf(Panel + "BtnFrozen/ItemCount"));
        int before = int.Parse(ProgramFixture.TextOf(tickets));
        bool chest = false, card = false, bomb = false;
        // Shoots special fish for at most 45 seconds, stopping early once a chest, a card and a
        // bomb have each been seen.
        for (System.DateTime end = System.DateTime.Now.AddSeconds(45); System.DateTime.Now < end && !(chest && card && bomb);)
        {
            // Picks a non-normal fish near the middle, with x between -6 and 6, so the tap lands
            // on screen; with none it waits half a second and looks again.
            GameFish target = FishingTests.Swimming().Find(f => f.fishType != FishType.Normal && Mathf.Abs(f.position.x) < 6f);
            if (target == null) { ProgramFixture.Do("wait 0.5"); continue; }
            FishingTests.Tap(FishingTests.Aim(target));
            // Watches for up to 1.5 seconds for the target's death, noting any moment the bomb
            // body shows. The next poll adds 0.5 seconds more; it always returns false, so it runs
            // its full time.
            ProgramFixture.RunUntil(() => { bomb |= ProgramFixture.Shown(body); return target.isDead; }, 1.5);
            ProgramFixture.RunUntil(() => { bomb |= ProgramFixture.Shown(body); return false; }, 0.5);
            // chest and card are recomputed from the labels after each shot: lock items exactly
            // one above the start, tickets exactly two above. bomb only ever turns true.
            chest = ProgramFixture.TextOf(Panel + "BtnLock/ItemCount") == (locks + 1).ToString();
            card = ProgramFixture.TextOf(tickets) == (before + 2).ToString();
        }
        Assert.True(chest && card && bomb, "chest " + chest + ", card " + card + ", bomb " + bomb + ":\n" + EngineHost.Show());
        // The chest also added exactly one freeze item.
        Assert.Equal((freezes + 1).ToString(), ProgramFixture.TextOf(Panel + "BtnFrozen/ItemCount"));
        FishingTests.BackToHall();
    }

    // The level up shows its banner with the new level until its time is up.
    [Fact]
    public void TheBetsOfTheShotsRaiseThePlayersLevelWhichShowsItsBanner()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        const string banner = "GameController/GameSceneMgr/EffectMgr/LevelUpEffectMgr/LevelUpEffect";
        // Level before autofire; the shots' bets must raise it within 20 seconds.
        uint level = DataModule<DataUser>.instance.level;
        ProgramFixture.Do("click " + Panel + "AutoFire/BtnOpen");
        try
        {
            Assert.True(ProgramFixture.RunUntil(() => DataModule<DataUser>.instance.level > level, 20), "no level up from " + level);
            // The room's self user shows the same new level as the user data.
            Assert.Equal(DataModule<DataUser>.instance.level, Self.userLevel);
            ProgramFixture.Do("click " + Panel + "AutoFire/BtnClose");
            // The banner's level label shows that new level.
            Assert.Equal(Self.userLevel.ToString(), ProgramFixture.TextOf(banner + "/LevelUp/Level"));
            Assert.Equal("Level up!", ProgramFixture.TextOf(banner + "/LevelUp/Label"));
            Assert.True(ProgramFixture.RunUntil(() => !ProgramFixture.Shown(banner), 20), "the banner stays:\n" + EngineHost.Show());
        }
        finally
        {
            FishingTests.BackToHall();
        }
    }

    [Fact]
    public void AnotherPlayersCatchOfABigFishIsBroadcastInTheRoom()
    {
        _program.InHall();
        FishingTests.EnterRoom();
        using (FishingTests.OtherPlayer other = new FishingTests.OtherPlayer(null, null, "feature-tests-other"))
        {
            // The other player's name as the room shows it; the broadcast text starts with it.
            string nick = other.JoinMyRoom().name;

            // Shots whose nets hit every fish shown, until a big fish is caught.
            bool caught = false;
            // At most 59 shots, each built like HitAll and sent 0.2 seconds apart, stopping as
            // soon as the screen dump holds the name followed by " caught in ".
            for (uint order = 1; !caught && order < 60; order++)
            {
                other.Send(new ShootRequest { uin = other.Uin, order = order, x = 0, y = 10000 });
                HitFishRequest hit = new HitFishRequest { uin = other.Uin, order = order };
                foreach (GameFish f in FishingTests.Swimming()) hit.fishdata.Add(new FishData { fishid = f.data.id });
                other.Send(hit);
                ProgramFixture.Do("wait 0.2");
                caught = EngineHost.Show().Contains(nick + " caught in ");
            }
            // Allows 15 more seconds in case the loop ran out of shots before the broadcast
            // arrived.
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
            // player3 enters the room by id without the program, and must get an intoroom_flag of
            // 1 before the item request.
            poor.Send(new IntoGameRequest { uin = poor.Uin, room_id = 16781313 });
            Assert.Equal((short)1, poor.Next<IntoGameRespone>(MsgType.INTOGAMERESPONE).intoroom_flag);
            poor.Send(new protoUseItemRequest { uin = poor.Uin, itemTypeId = (uint)PropsType.TYPE_LOCK_FISH_SKILL, num = 1 });
            // Asking to use a lock skill item it does not hold is answered with result -1.
            Assert.Equal(-1, poor.Next<protoUseItemResponse>(MsgType.USE_ITEM_RESPONSE).result);
            poor.Send(new OutGameRequest { uin = poor.Uin });
        }
    }
}
