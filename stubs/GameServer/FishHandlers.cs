// Stand-in server: fishing in a room: the room's scene (on entering, on a resync and when it
// changes), each shot with its bet taken from the player's coins, and each hit the client reports
// with the catches it decides and pays.
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The scene a room plays, with the fish already caught in it.
        private static SceneRespone SceneAnswer(State state, Room room)
        {
            RoomScene scene = state.SceneOf(room);
            SceneRespone rsp = new SceneRespone { sceneid = scene.Id, usetime = scene.UseTime };
            foreach (uint id in state.CaughtIn(scene)) rsp.fishdata.Add(new FishData { fishid = id });
            return rsp;
        }

        // Every player in the room hears of its new scene.
        public static void NewScene(State state, Room room, RoomScene scene)
        {
            foreach (Session x in state.InRoom(room))
                x.Send(MsgType.SCENERESPONE, SceneAnswer(state, room));
        }

        private static void SyncScene(Session s, byte[] data)
        {
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            if (room == null) return;
            SceneRespone scene = SceneAnswer(s.State, room);
            SyncSceneRespone rsp = new SyncSceneRespone { roomId = room.Id, sceneId = scene.sceneid, status = 1, usetime = scene.usetime };
            rsp.fishdata.AddRange(scene.fishdata);
            s.Send(MsgType.SYNC_SCENE_RESPONE, rsp);
        }

        // A shot takes the bet of the player's gun, gives it as experience and is shown to the
        // others at the table; one the coins can't pay is refused: its coins come back
        // (HitFishMiss) with the coins held.
        private static void Shoot(Session s, byte[] data)
        {
            ShootRequest req = Read<ShootRequest>(data);
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            if (room == null) return;
            if (!s.State.TakeBet(s.Account, req.order, s.State.GunLevel(s.State.GunOf(Uin(s)))))
            {
                s.Send(MsgType.HITFISHMISSRESPONE, new HitFishMissRespone { flag = req.order });
                s.Send(MsgType.USER_CURRENCY_RESPONE, new UserCurrencyRespone { uin = Uin(s), coin = (uint)s.Account.Coin, money = (uint)s.Account.Diamond });
                return;
            }
            GainExp(s, room, table, s.State.GunLevel(s.State.GunOf(Uin(s))));
            ShootRespone rsp = new ShootRespone { uin = Uin(s), order = req.order, x = req.x, y = req.y };
            foreach (Session x in s.State.TableOf(room, table))
                if (x != s) x.Send(MsgType.SHOOTRESPONE, rsp);
        }

        // Each fish the net of a paid shot hit is caught by a chance from its multiple, and the
        // special fish it names (SpecialFishHandlers) with the fish they catch; the table hears of
        // the catches, and the player gets the coins now held.
        private static void HitFish(Session s, byte[] data)
        {
            HitFishRequest req = Read<HitFishRequest>(data);
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            uint bet = s.State.HitBy(Uin(s), req.order);
            if (room == null || bet == 0) return;
            RoomScene scene = s.State.SceneOf(room);
            HitFishRespone rsp = new HitFishRespone { uin = Uin(s), gunid = s.State.GunOf(Uin(s)) };
            // The fish on screen named with a full screen bomb are caught with it, not one by one.
            foreach (FishData f in req.fishscreendata == 0 ? req.fishdata : new List<FishData>())
            {
                uint multiple = s.State.MultipleOf(scene, f.fishid);
                if (multiple == 0 || !s.State.Catches(multiple)) continue;
                Pay(s, room, table, seat, scene, f.fishid, multiple, bet, rsp);
            }
            CatchSpecials(s, room, table, seat, scene, req, bet, rsp);
            if (rsp.fishdata.Count == 0) return;
            foreach (Session x in s.State.TableOf(room, table))
                x.Send(MsgType.HITFISHRESPONE, rsp);
            GiveRewards(s, room, table, rsp);
            SendCurrency(s);
        }

        // A fish caught pays bet times multiple (twice that from the energy gun), which scores on
        // the boards of the arena, the match and the points race, counts for the day's catch task
        // and charges the player's energy.
        private static void Pay(Session s, Room room, ushort table, uint seat, RoomScene scene, uint fishId, uint multiple, uint bet, HitFishRespone rsp)
        {
            uint score = bet * multiple * s.State.EnergyRate(Uin(s));
            s.State.Catch(scene, fishId, s.Account, score);
            s.State.Scored(s.Account, room.Id, score);
            s.State.CountCatch(s.Account);
            rsp.fishdata.Add(new FishHitData { fishid = fishId, score = score });
            rsp.score += score;
            Charge(s, room, table, seat, fishId, multiple);
            Broadcast(s, room, fishId, multiple, score);
        }
    }
}
