// Stand-in server: the skills of a game room: using a skill item (lock or freeze) with its time,
// the fish a player locks, shown to the others at the table, and the room's fish frozen.
using System.Collections.Generic;
using System.Threading.Tasks;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The player's skill items with the counts held now.
        private static List<PackageInfo> SkillList(Session s)
        {
            List<PackageInfo> list = new List<PackageInfo>();
            foreach (KeyValuePair<uint, uint> i in s.State.SkillsOf(s.Account))
                list.Add(new PackageInfo { itemId = i.Key, itemTypeId = i.Key, num = i.Value, url = "", itemClass = 0, reverse3 = "", reverse4 = "" });
            return list;
        }

        // A skill item is used in the room: the item is taken, the skill's time is sent (the
        // button's cool-down), and the skill starts: a lock until its time is up, a freeze of the
        // room's fish for its time. One held none of, or running still, is refused.
        private static void UseItem(Session s, byte[] data)
        {
            protoUseItemRequest req = Read<protoUseItemRequest>(data);
            // Any other item used is a torpedo sold from the torpedo window.
            if (State.SkillTypeOf(req.itemTypeId) == null)
            {
                SellTorpedo(s, data);
                return;
            }
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            int result = room == null ? -1 : s.State.UseItem(s.Account, req.itemTypeId, req.num);
            s.Send(MsgType.USE_ITEM_RESPONSE, new protoUseItemResponse { result = result, itemTypeId = req.itemTypeId, num = req.num });
            if (result != 0) return;
            s.Send(MsgType.PACKAGE_INFO_CHANGE_NOTIFY, new protoPackageInfoChangeNotify { packageList = SkillList(s) });
            uint time = State.SkillTypeOf(req.itemTypeId).Duration;
            s.Send(MsgType.USER_SKILL_DURATION_NOTIFY, new protoUserSkillDurationNotify { uin = Uin(s), item_typeid = req.itemTypeId, cd = time, duration = time });
            if (req.itemTypeId == State.LockSkill)
                Task.Delay((int)time).ContinueWith(t => EndLock(s, room, table));
            else
                Freeze(s.State, room, time);
        }

        // The lock's time is up: the others at the table see it end.
        private static void EndLock(Session s, Room room, ushort table)
        {
            if (!s.State.Unlock(Uin(s))) return;
            foreach (Session x in s.State.TableOf(room, table))
                if (x != s) x.Send(MsgType.USER_TRACKSKILL_END_NOTIFY, new protoUserTrackSkillEndNotify { uin = Uin(s) });
        }

        // The room's scene stops for the freeze's time, then goes on from where it stopped.
        private static void Freeze(State state, Room room, uint time)
        {
            RoomScene scene = state.SceneOf(room);
            foreach (Session x in state.InRoom(room))
                x.Send(MsgType.SCENESTATERESPONE, new SceneStateRespone { sceneid = scene.Id, usetime = scene.UseTime, state = 0 });
            Task.Delay((int)time).ContinueWith(t =>
            {
                state.Unfreeze(scene, time);
                foreach (Session x in state.InRoom(room))
                    x.Send(MsgType.SCENESTATERESPONE, new SceneStateRespone { sceneid = scene.Id, usetime = scene.UseTime, state = 1 });
            });
        }

        // The player locks a fish: the others at the table see the lock on it.
        private static void TrackFish(Session s, byte[] data)
        {
            protoUserTrackFishNotify req = Read<protoUserTrackFishNotify>(data);
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            if (room == null) return;
            s.State.Lock(Uin(s), req.fishInsId);
            foreach (Session x in s.State.TableOf(room, table))
                if (x != s) x.Send(MsgType.USER_TRACK_FISH_NOTIFY_SYNC, new protoUserTrackFishNotifySync { uin = Uin(s), fishInsId = req.fishInsId });
        }
   
        // The player changes the gun's multiple: one of the room's guns is taken and shown at the
        // table; one past the room's guns is refused, and the player hears of the gun still held.
        private static void ChangeGun(Session s, byte[] data)
        {
            ChangeGunRequest req = Read<ChangeGunRequest>(data);
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            if (room == null) return;
            bool changed = s.State.ChangeGun(room, Uin(s), (uint)req.id);
            PlayerInfoChangeRespone rsp = new PlayerInfoChangeRespone { uin = Uin(s), score = 0, bullet = (uint)s.Account.Coin, gunid = s.State.GunOf(Uin(s)) };
            foreach (Session x in s.State.TableOf(room, table))
                if (changed || x == s) x.Send(MsgType.PLAYERINFOCHANGERESPONE, rsp);
        }
   
        // The player moves to a free seat of the table: the others see it leave its seat and join
        // at the new one; a taken seat is refused.
        private static void ChangeSeat(Session s, byte[] data)
        {
            ChangeSeatRequest req = Read<ChangeSeatRequest>(data);
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            bool moved = room != null && s.State.MoveSeat(s, room, table, seat, req.seatId);
            s.Send(MsgType.CHANGE_SEAT_RESPONE, new ChangeSeatRespone { result = moved ? 0 : 1, roomId = req.roomId, tableId = table, seatId = moved ? req.seatId : (byte)seat });
            if (!moved) return;
            foreach (Session x in s.State.TableOf(room, table))
                if (x != s)
                {
                    x.Send(MsgType.OUTGAMERESPONE, new OutGameRespone { uin = Uin(s) });
                    x.Send(MsgType.PLAYERJOINRESPONE, new PlayerJoinRespone { uin = Uin(s), name = s.Account.Nick, seatid = req.seatId, bullet = (uint)s.Account.Coin, gunid = s.State.GunOf(Uin(s)), score = 0 });
                }
        }
   
        // A catch charges the player's energy: when it is full the table sees it fly from the fish
        // to the seat and the energy gun fire for its time, then end.
        public static void Charge(Session s, Room room, ushort table, uint seat, uint fishId, uint multiple)
        {
            if (!s.State.Charge(Uin(s), multiple)) return;
            foreach (Session x in s.State.TableOf(room, table))
            {
                x.Send(MsgType.PROTO_DOUBLE_REWARD_READY, new protoDoubleRewardReady { seatId = (short)seat, fishInsId = fishId });
                x.Send(MsgType.PROTO_DOUBLE_REWARD, new protoDoubleRewardNotice { seatId = (short)seat, timeLeft = State.EnergyTime });
            }
            Task.Delay(State.EnergyTime).ContinueWith(t =>
            {
                foreach (Session x in s.State.TableOf(room, table))
                    x.Send(MsgType.PROTO_DOUBLE_REWARD, new protoDoubleRewardNotice { seatId = (short)seat, timeLeft = 0 });
            });
        }
   
        // A torpedo from the player's items is fired at the fish on screen: its worth (its sell
        // price) is paid over the fish it catches, the table sees them with what each paid and the
        // seat's coins, and the player gets the coins now held; without a torpedo left it is refused.
        private static void UseTorpedo(Session s, byte[] data)
        {
            protoUseTorpedoItemRequest req = Read<protoUseTorpedoItemRequest>(data);
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(Uin(s), out table, out seat);
            int result = room == null || s.State.FindTorpedoType(req.itemTypeId) == null || req.itemTypeId == State.TorpedoChip
                || !s.State.TakeTorpedoes(s.Account, req.itemTypeId, 1) ? -1 : 0;
            s.Send(MsgType.USE_TORPEDO_ITEM_RESPONSE, new protoUseTorpedoItemResponse { result = result, itemTypeId = req.itemTypeId, num = 1 });
            if (result != 0) return;
            SendTorpedoChange(s, req.itemTypeId);
            protoUseTorpedoItemSync sync = new protoUseTorpedoItemSync { uin = Uin(s), itemTypeId = req.itemTypeId, gunId = s.State.GunOf(Uin(s)) };
            sync.vecDeathFish.AddRange(s.State.Explode(s.State.SceneOf(room), s.Account, req.vecFishInsId, s.State.FindTorpedoType(req.itemTypeId).SellPrice));
            foreach (Session x in s.State.TableOf(room, table))
                x.Send(MsgType.USE_TORPEDO_TIEM_SYNC, sync);
            SeatCoins(s);
            SendCurrency(s);
        }
   
        // A paid shot gives its bet as experience: at the next level the player hears of it and
        // the table sees the player's level.
        public static void GainExp(Session s, Room room, ushort table, uint bet)
        {
            if (!s.State.GainExp(Uin(s), bet)) return;
            ulong exp = s.State.ExpOf(Uin(s));
            s.Send(MsgType.USER_LEVEL_UP_NOTIFY, new protoUserLevelUpNotify { uin = Uin(s), level = State.LevelOf(exp), exp = exp, rewardId = 0 });
            protoUserLevelSync sync = new protoUserLevelSync();
            sync.vecUserLevel.Add(new LevelInfo { uin = Uin(s), level = State.LevelOf(exp) });
            foreach (Session x in s.State.TableOf(room, table))
                x.Send(MsgType.USER_LEVEL_SYNC, sync);
        }

        // A catch of a big fish is broadcast to the players of every room.
        public static void Broadcast(Session s, Room room, uint fishId, uint multiple, uint score)
        {
            if (multiple < State.BroadcastMultiple) return;
            FishBroadcastRespone rsp = new FishBroadcastRespone { nick = s.Account.Nick, roomId = room.Id, FishId = s.State.FishTypeOf(fishId), coin = score };
            foreach (Room r in s.State.Rooms)
                foreach (Session x in s.State.InRoom(r))
                    x.Send(MsgType.FISH_BROADCAST_RESPONE, rsp);
        }
    }
}
