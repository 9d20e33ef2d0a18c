using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FishStructs;
using QWData;
using UnityEngine;
using UnityEngine.UI;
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
    private const string Died = Game + "GameSceneMgr/EffectMgr/DiedEffectMgr/DiedEffect";
    private const string Wave = Game + "GameSceneMgr/EffectMgr/WaveEffectMgr/Wave";

    private readonly ProgramFixture _program;

    public FishingTests(ProgramFixture program)
    {
        _program = program;
    }

    // Quick start from the hall, until the room's fish swim with some seconds to go before the
    // scene's end, when the game takes no input.
    internal static void EnterRoom()
    {
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnStart");
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        Assert.True(ProgramFixture.RunUntil(() => Swimming().Count > 0 && scene.runTime + 10 < scene.totolTime, 30), "no fish:\n" + EngineHost.Show());
        ProgramFixture.Do("wait 0.5");
    }

    // The fish shown, as the program keeps them.
    internal static List<GameFish> Swimming()
    {
        List<GameFish> list = new List<GameFish>();
        GameObject fishList = EngineHost.FindPath(Fish);
        if (fishList != null)
            foreach (GameFish f in fishList.GetComponentsInChildren<GameFish>())
                if (f.data != null && !f.isDead) list.Add(f);
        return list;
    }

    internal static void BackToHall()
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
    internal static void Tap(Vector3 screen)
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
        uint bet = (uint)Self.curGun.Gun_level, coins = Self.curBalance;

        // Each shot takes the bet at once (a catch of its net comes later, from the server).
        Tap(new Vector3(900, 504, 0));
        Vector3 first = gun.getDirect();
        Assert.Equal((coins - bet).ToString(), SeatText(Self, "ScoreCount"));
        ProgramFixture.Do("wait 0.5");
        coins = Self.curBalance;
        Tap(new Vector3(300, 200, 0));
        Vector3 second = gun.getDirect();
        Assert.Equal((coins - bet).ToString(), SeatText(Self, "ScoreCount"));
        Assert.True(first.x > 0 && first.y > 0 && second.x < 0 && second.y < 0, first + " then " + second);

        // The server took the same: its coins come back with the exit.
        Landed();
        coins = Self.curBalance;
        BackToHall();
        Assert.Equal(coins, DataModule<DataUser>.instance.coin);
    }

    [Fact]
    public void AHeldTouchShootsOnPast50BulletsThoseThatMissBounceOffTheScreensEdgesAndLandedShotsLeaveNoNetOrCoin()
    {
        _program.InHall();
        EnterRoom();
        // Held at a corner, away from most fish: the bullets that miss bounce off the screen's edges
        // until they meet a fish, so the gun shoots on past 50 and never stops for too many flying.
        uint start = LastShot(), most = 0;
        int nets = 0, downs = 0;
        // The held touch goes down once, on its first frame.
        ValbeRo.onEventFunc down = (id, param) => downs++;
        ValbeRo.EventSystem.register(Event_GAME.UserTouchInput, down);
        ProgramFixture.Do("touch 20 700");
        bool fired = ProgramFixture.RunUntil(() => { most = Math.Max(most, (uint)GameController.getSceneMgr().BulletMgr.getSelfCount()); nets = Math.Max(nets, NetsAndCoins()); return LastShot() > start + 50; }, 40);
        ProgramFixture.Do("release");
        ValbeRo.EventSystem.unregEvent(Event_GAME.UserTouchInput, down);
        try
        {
            Assert.True(fired && most < 50, "shots " + (LastShot() - start) + ", flying at most " + most + ":\n" + EngineHost.Show());
            Assert.Equal(1, downs);
            // Each net goes when its animation ends, and each coin of a catch when it has flown to the seat.
            Landed();
            Assert.True(nets > 0 && ProgramFixture.RunUntil(() => NetsAndCoins() == 0, 5), "nets and coins left:\n" + EngineHost.Show());
        }
        finally
        {
            BackToHall();
        }
    }

    // Until each of the player's bullets has met a fish (those that miss bounce on) and its catch is answered.
    private static void Landed()
    {
        ProgramFixture.RunUntil(() => GameController.getSceneMgr().BulletMgr.getSelfCount() == 0, 30);
        ProgramFixture.Do("wait 1");
    }

    // The nets and catch coins shown.
    private static int NetsAndCoins()
    {
        return EngineHost.FindPath(Game + "GameSceneMgr/NetMgr").GetComponentsInChildren<Net>().Length
            + EngineHost.FindPath(Game + "GameSceneMgr/EffectMgr/GameCoinEffectMgr").GetComponentsInChildren<CoinEffect>().Length;
    }

    // The order of the player's newest bullet in flight.
    internal static uint LastShot()
    {
        uint last = 0;
        foreach (Bullet b in EngineHost.FindPath(Game + "GameSceneMgr/BulletMgr").GetComponentsInChildren<Bullet>())
            if (b.isSelf) last = Math.Max(last, b.order);
        return last;
    }

    // Where to touch so that a bullet from the gun (10 a second) meets the fish on its way.
    internal static Vector3 Aim(GameFish fish)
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
            // The shot before has met its fish (one that missed bounces on), so this one's net is the only one.
            ProgramFixture.RunUntil(() => GameController.getSceneMgr().BulletMgr.getSelfCount() == 0, 10);
            // A normal fish with no special fish near, whose catch pays its own multiple.
            List<GameFish> shown = Swimming();
            List<GameFish> fish = shown.FindAll(f => Mathf.Abs(f.position.x) < 6f && f.fishType == FishType.Normal
                && shown.TrueForAll(o => o.fishType == FishType.Normal || Vector3.Distance(o.position, f.position) > 3f));
            if (fish.Count == 0) { ProgramFixture.Do("wait 0.5"); continue; }
            // Its shot is of the normal gun: a catch while the energy gun fires would pay twice.
            Assert.True(ProgramFixture.RunUntil(() => GameController.getUserSeat(Self.seat).theGun.curSeatGunType != SeatGunType.Energy, 20), "the energy gun did not end");
            GameFish target = fish[0];
            Vector3 screen = Aim(target);
            before = Self.curBalance;
            List<GameFish> alive = Swimming();
            Tap(screen);
            // The coins just before the catch (the bet of this shot, or of one still flying, is taken),
            // and the fish alive then: the net catches each fish it covers.
            ProgramFixture.RunUntil(() => { if (!target.isDead) { before = Self.curBalance; alive = Swimming(); } return target.isDead; }, 1.5);
            // A bomb caught with it pays by its own rule: another shot is taken then.
            List<GameFish> died = alive.FindAll(f => f.isDead);
            if (target.isDead && died.TrueForAll(f => f.fishType == FishType.Normal))
                died.ForEach(f => caught += f.data.config.BaseScore > 0 ? (uint)f.data.config.BaseScore : 1);
        }
        uint seat = 0;
        try
        {
            Assert.True(caught > 0, "no catch in 40 shots:\n" + EngineHost.Show());
            // Twice that for each fish caught while the server's energy gun fires (its energy may fill
            // as the gun shows, or between two fish of one net).
            uint rate = TestServer.Start().EnergyRate(DataModule<DataUser>.instance.uin), paid = uint.Parse(SeatText(Self, "ScoreCount")) - before;
            Assert.True(paid % bet == 0 && paid >= bet * caught && paid <= rate * bet * caught, "paid " + paid + " for " + caught + " at " + bet);
            // The catch plays the fish's death effect until its time is up.
            Assert.True(ProgramFixture.Shown(Died), "no death effect:\n" + EngineHost.Show());
            Assert.True(ProgramFixture.RunUntil(() => !ProgramFixture.Shown(Died), 20), "the death effect stays:\n" + EngineHost.Show());
        }
        finally
        {
            Landed();
            seat = Self.curBalance;
            BackToHall();
        }
        Assert.Equal(seat, DataModule<DataUser>.instance.coin);
    }

    /// <summary>
    /// Another player's connection to the stand-in server, speaking with the game's own message
    /// classes and framing, as the server's Session reads them.
    /// </summary>
    internal sealed class OtherPlayer : IDisposable
    {
        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly BlockingCollection<KeyValuePair<MsgType, byte[]>> _inbox = new BlockingCollection<KeyValuePair<MsgType, byte[]>>();
        public readonly uint Uin;

        // Logs in with an account and password, or (account null) as the guest of the device.
        public OtherPlayer(string account, string password, string device)
        {
            string config = Path.Combine(EngineHost.AssetsPath, "Resources", "Json", "ClientConfig", "tDictClientConfig.json");
            _tcp = new TcpClient("127.0.0.1", GameServer.Settings.Load(config).Port("GameServerPorts"));
            _stream = _tcp.GetStream();
            new Thread(Read) { IsBackground = true }.Start();
            Send(new protoAuthorizeReqV2
            {
                account = account ?? "", passwd = password ?? "", device_id = device, channel = "", account_type = account == null ? 1u : 2u,
                reserve2 = "", sign = ""
            });
            Uin = Next<LoginRespone>(MsgType.LOGIN_RESPONE).uin;
        }

        private void Read()
        {
            try
            {
                byte[] head = new byte[4];
                while (Fill(head, 0, 4))
                {
                    byte[] data = new byte[IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0))];
                    Array.Copy(head, data, 4);
                    if (!Fill(data, 4, data.Length - 4)) break;
                    MsgHead header = new MsgHead();
                    header.getData(new ByteArray(data));
                    _inbox.Add(new KeyValuePair<MsgType, byte[]>((MsgType)header.protocol_id, data));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private bool Fill(byte[] buffer, int offset, int count)
        {
            for (int n; count > 0; offset += n, count -= n)
                if ((n = _stream.Read(buffer, offset, count)) <= 0) return false;
            return true;
        }

        public void Send(MsgHead msg)
        {
            ByteArray ba = new ByteArray();
            msg.packData(ba);
            byte[] data = ba.getBytes();
            _stream.Write(data, 0, data.Length);
        }

        // The next message of the type, the others before it passed over; the program runs meanwhile.
        public T Next<T>(MsgType type) where T : MsgHead, new()
        {
            KeyValuePair<MsgType, byte[]> m = default(KeyValuePair<MsgType, byte[]>);
            Assert.True(ProgramFixture.RunUntil(() => _inbox.TryTake(out m) && m.Key == type, 20), "no " + type);
            T msg = new T();
            msg.getData(new ByteArray(m.Value));
            return msg;
        }

        // Enters the program's room, with as many coins as the program's player so that its limit is
        // met, after its tables have been shown as a room played at chosen tables asks; the player as
        // the program shows it at its seat.
        public IRoomUser JoinMyRoom()
        {
            uint room = DataModule<DataGame>.instance.room.roomId;
            TestServer.Start().FindByUin(Uin).Coin = TestServer.Start().FindByUin(DataModule<DataUser>.instance.uin).Coin;
            Send(new RoomTableRequest { roomId = room });
            Next<RoomTableRespone>(MsgType.ROOM_TABLE_RESPONE);
            Send(new IntoGameRequest { uin = Uin, room_id = room });
            Assert.Equal((short)1, Next<IntoGameRespone>(MsgType.INTOGAMERESPONE).intoroom_flag);
            IRoomUser user = null;
            Assert.True(ProgramFixture.RunUntil(() => (user = DataModule<DataGame>.instance.room.getUserByUin(Uin)) != null
                && SeatText(user, "UserName") != null, 10), "no join:\n" + EngineHost.Show());
            return user;
        }

        public void Dispose()
        {
            _tcp.Close();
        }
    }

    [Fact]
    public void AnotherPlayersJoinShotAndLeaveAreSeenAtTheirSeat()
    {
        _program.InHall();
        EnterRoom();
        using (OtherPlayer other = new OtherPlayer(null, null, "fishing-tests-other"))
        {
            IRoomUser user = other.JoinMyRoom();
            uint coins = user.curBalance;

            other.Send(new ShootRequest { uin = other.Uin, order = 1, x = -30000, y = 20000 });
            // The shot is seen at its seat: its bullet flies there, or, where a fish swam before the
            // gun, the net of that bullet's hit shows; and the seat's coins take the bet.
            Transform bullets = EngineHost.FindPath(Game + "GameSceneMgr/BulletMgr/" + user.seat).transform;
            int nets = UnityEngine.Object.FindObjectsOfType<Net>().Length;
            string left = (coins - (uint)user.curGun.Gun_level).ToString();
            Assert.True(ProgramFixture.RunUntil(() => (bullets.childCount > 0 || UnityEngine.Object.FindObjectsOfType<Net>().Length > nets) && SeatText(user, "ScoreCount") == left, 20), "no shot of the other player:\n" + EngineHost.Show());

            string name = SeatText(user, "UserName");
            other.Send(new OutGameRequest { uin = other.Uin });
            Assert.True(ProgramFixture.RunUntil(() => DataModule<DataGame>.instance.room.getUserByUin(other.Uin) == null, 20), "no leave:\n" + EngineHost.Show());
            Assert.DoesNotContain("\"" + name + "\"", EngineHost.Show());
        }
        BackToHall();
    }

    // Leaves the hall for the PC build's login screen and logs in with the commands given there.
    private static void Relog(string login)
    {
        ValbeRo.MonoManagerBase<ValbeRo.ClientManager, ValbeRo.IClientManager>.instance.clientWriter.loginType = 0;
        ProgramFixture.Do("click HallController/MainPanel/TopPanel/UserInfo/PortraitBG\nwait 2\nclick HallController/Windows/WindowMgr/windowList/AccountPanel_V2/window/UserBindPanel/btnLoginOut\nwait 2\nclick " + Notify + "Icon/btnOK\nwait 3\n" + login);
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 30), "no hall after " + login + ":\n" + EngineHost.Show());
    }

    [Fact]
    public void AShotTheCoinsCantPayIsRefusedByTheServerAndByTheGameAndASkillNoneIsHeldOfIsBoughtWithDiamonds()
    {
        _program.InHall();
        using (OtherPlayer poor = new OtherPlayer("player3", "pass3", "fishing-tests-poor"))
        {
            poor.Send(new IntoGameRequest { uin = poor.Uin, room_id = 16781313 });
            Assert.Equal((short)1, poor.Next<IntoGameRespone>(MsgType.INTOGAMERESPONE).intoroom_flag);
            poor.Send(new ShootRequest { uin = poor.Uin, order = 1, x = 0, y = 10000 });
            poor.Send(new ShootRequest { uin = poor.Uin, order = 2, x = 0, y = 10000 });
            Assert.Equal(2u, poor.Next<HitFishMissRespone>(MsgType.HITFISHMISSRESPONE).flag);
            Assert.Equal(5u, poor.Next<UserCurrencyRespone>(MsgType.USER_CURRENCY_RESPONE).coin);
            poor.Send(new OutGameRequest { uin = poor.Uin });
            poor.Next<OutGameRespone>(MsgType.OUTGAMERESPONE);
        }

        const string Login = "LoginController/MainPanel/LoginPanel/";
        Relog("type " + Login + "InputAccount player3\ntype " + Login + "InputPasswd pass3\nclick " + Login + "btnLogin");
        EnterRoom();
        Tap(new Vector3(900, 504, 0));
        ProgramFixture.Do("wait 0.5");
        Assert.Equal("5", SeatText(Self, "ScoreCount"));
        Assert.Equal(0, EngineHost.FindPath(Game + "GameSceneMgr/BulletMgr/" + Self.seat).transform.childCount);

        // No lock is held: the lock button buys one for its diamonds, and a fish is locked.
        GameServer.Account me = TestServer.Start().FindByUin(DataModule<DataUser>.instance.uin);
        long diamonds = me.Diamond;
        ProgramFixture.Do("click " + Game + "GameUI/MainPanel/BtnLock/Button");
        Assert.True(ProgramFixture.RunUntil(() => Self.isLocking, 20), "no lock bought:\n" + EngineHost.Show());
        Assert.Equal(diamonds - GameServer.State.SkillTypeOf(GameServer.State.LockSkill).Price, me.Diamond);
        BackToHall();
        Relog("click " + Login + "btnGuest");
    }

    [Fact]
    public void TheRoomsSceneChangesWhenItsTimeIsUpWithItsBackgroundAndFish()
    {
        _program.InHall();
        EnterRoom();
        ISceneInfo scene = DataModule<DataGame>.instance.scene;
        uint old = scene.id;
        Image background = EngineHost.FindPath(Game + "GameBackground/GameBackPanel/bgImage").GetComponent<Image>();
        string oldPicture = background.sprite.name;

        try
        {
            // The new scene comes with a wave across the screen, which then goes.
            Assert.True(ProgramFixture.RunUntil(() => scene.id != old, 40), "no new scene:\n" + EngineHost.Show());
            Assert.True(ProgramFixture.Shown(Wave), "no wave:\n" + EngineHost.Show());
            Assert.True(ProgramFixture.RunUntil(() => Swimming().Count > 0 && !ProgramFixture.Shown(Wave), 20), "no fish or the wave stays:\n" + EngineHost.Show());
            Assert.NotEqual(oldPicture, background.sprite.name);
            // The fish now swimming are the new scene's own.
            Assert.All(Swimming(), f => Assert.Equal(scene.id, f.data.sceneid));
        }
        finally
        {
            BackToHall();
        }
    }
}
