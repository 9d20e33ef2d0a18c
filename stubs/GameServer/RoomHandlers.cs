// Stand-in server: the room list and the VIP room list, entering a room (quick start, a room, a
// table seat, a VIP room), leaving it, and the heartbeat that keeps a seated player in the room.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // IntoGameRespone.intoroom_flag: entered, and the refusals (coins under the room's limit, ...).
        private const short Entered = 1;
        private const short CoinLimit = -1;
        private const short SeatDisable = -4;
        private const short VipLimit = -8;
        private const short RoomUnOpen = -9;

        // The normal area's rooms, each with the count of players seated in it.
        private static void RoomList(Session s, byte[] data)
        {
            RoomListRequest req = Read<RoomListRequest>(data);
            RoomListRespone rsp = new RoomListRespone { area_typeid = req.area_typeid };
            if (req.area_typeid == State.NormalArea)
                foreach (Room r in s.State.Rooms.FindAll(x => !x.Vip && !x.Compete))
                    rsp.room_data.Add(new RoomListData
                    {
                        room_id = r.Id, room_name = r.Name, online_numbers = r.Online(), mincoin = r.MinCoin,
                        chage_count = NextLimit(s.State, r), gunlist = "", endtime = "", nexttime = ""
                    });
            s.Send(MsgType.ROOMLISTRESPONE, rsp);
        }

        // The limit of the next normal room up, which the client reads as the coins from which a
        // higher room is offered (0 for the top room).
        private static uint NextLimit(State state, Room r)
        {
            uint next = 0;
            foreach (Room x in state.Rooms)
                if (!x.Vip && !x.Compete && x.MinCoin > r.MinCoin && (next == 0 || x.MinCoin < next)) next = x.MinCoin;
            return next;
        }

        // Quick start: the room of the highest limit that the player's coins meet.
        private static void FastEnterRoom(Session s, byte[] data)
        {
            Room best = null;
            foreach (Room r in s.State.Rooms.FindAll(x => !x.Vip && !x.Compete))
                if (r.MinCoin <= s.Account.Coin && (best == null || r.MinCoin > best.MinCoin)) best = r;
            Enter(s, best, 0, 0);
        }

        // A room played at chosen tables is entered once its tables have been shown: before that
        // the answer is SeatDisable, on which the client asks for them. A match room is entered by a
        // player signed up for a match of it that is ready or played now, else it is not open.
        private static void EnterGame(Session s, byte[] data)
        {
            IntoGameRequest req = Read<IntoGameRequest>(data);
            Room room = s.State.FindRoom(req.room_id);
            if (room != null && room.ChooseTable && s.Account.Coin >= room.MinCoin && !s.State.HasSeenTables(room, Uin(s)))
                s.Send(MsgType.INTOGAMERESPONE, new IntoGameRespone { intoroom_flag = SeatDisable, room_id = room.Id });
            else if (room != null && s.State.MatchesNow().Exists(m => m.Room == room.Id) && s.State.PlayingMatch(s.Account, room.Id) == null)
                s.Send(MsgType.INTOGAMERESPONE, new IntoGameRespone { intoroom_flag = RoomUnOpen, room_id = room.Id });
            else
                Enter(s, room, 0, 0);
        }

        // The tables of a room with the nick, coins and seat of each player at them.
        private static void RoomTable(Session s, byte[] data)
        {
            RoomTableRequest req = Read<RoomTableRequest>(data);
            Room room = s.State.FindRoom(req.roomId);
            RoomTableRespone rsp = new RoomTableRespone();
            if (room != null)
            {
                s.State.TablesShown(room, Uin(s));
                foreach (ushort t in room.Tables.Keys)
                {
                    List<PlayerInfo> players = new List<PlayerInfo>();
                    foreach (Session x in s.State.TableOf(room, t))
                    {
                        ushort table;
                        uint seat;
                        s.State.SeatOf(x.Account.Uin, out table, out seat);
                        players.Add(new PlayerInfo { nick = x.Account.Nick, coin = (uint)x.Account.Coin, seatId = (byte)seat });
                    }
                    rsp.table[t] = players;
                }
            }
            s.Send(MsgType.ROOM_TABLE_RESPONE, rsp);
        }

        private static void EnterSpecifySeat(Session s, byte[] data)
        {
            EnterSpecifySeatRequest req = Read<EnterSpecifySeatRequest>(data);
            Enter(s, s.State.FindRoom(req.roomId), (ushort)req.tableId, req.seatId);
        }

        // Seats the player (at the first free seat, or the one asked for) when the player's VIP
        // level meets the room's and the coins its limit and a VIP room's unpaid entry cost, which
        // is then taken; answers with the room, the time of a VIP stay left and the players at the
        // table, then the scene, and tells the others at the table of the newcomer. A refusal for
        // coins names the coins needed in maxscore.
        private static void Enter(Session s, Room room, ushort table, uint seat)
        {
            IntoGameRespone rsp = new IntoGameRespone { room_id = room != null ? room.Id : 0 };
            uint need = room == null ? 0 : room.MinCoin + (room.Vip && !s.State.HasPaid(room, Uin(s)) ? room.CostCoin : 0);
            if (room != null && s.Account.Vip < room.VipLevel)
            {
                rsp.intoroom_flag = VipLimit;
                s.Send(MsgType.INTOGAMERESPONE, rsp);
                return;
            }
            if (room == null || s.Account.Coin < need)
            {
                rsp.intoroom_flag = CoinLimit;
                rsp.maxscore = need;
                s.Send(MsgType.INTOGAMERESPONE, rsp);
                return;
            }
            // A player entering from a game room leaves it first, as on quitting.
            ushort t0;
            uint s0;
            if (s.State.SeatOf(Uin(s), out t0, out s0) != null) QuitRoom(s, null);
            if (!s.State.Sit(s, room, table, seat))
            {
                rsp.intoroom_flag = SeatDisable;
                s.Send(MsgType.INTOGAMERESPONE, rsp);
                return;
            }
            if (room.Vip) s.State.PayEntry(room, s);
            rsp.lefttime = s.State.LeftTime(room, Uin(s));
            s.State.SeatOf(s.Account.Uin, out table, out seat);
            List<Session> others = s.State.TableOf(room, table);
            rsp.intoroom_flag = Entered;
            foreach (Session x in others)
            {
                ushort t;
                uint seatId;
                s.State.SeatOf(x.Account.Uin, out t, out seatId);
                rsp.userdata.Add(new GameUserData { uin = x.Account.Uin, name = x.Account.Nick, seatid = seatId, bullet = (uint)x.Account.Coin, gunid = s.State.GunOf(x.Account.Uin), score = 0 });
            }
            s.Send(MsgType.INTOGAMERESPONE, rsp);
            s.Send(MsgType.SCENERESPONE, SceneAnswer(s.State, room));
            foreach (Session x in others)
                if (x != s)
                    x.Send(MsgType.PLAYERJOINRESPONE, new PlayerJoinRespone { uin = s.Account.Uin, name = s.Account.Nick, seatid = seat, bullet = (uint)s.Account.Coin, gunid = s.State.GunOf(s.Account.Uin), score = 0 });
        }

        // Frees the seat; the player and the others at the table hear of it, and the player gets
        // the coins the server now holds.
        private static void QuitRoom(Session s, byte[] data)
        {
            s.Send(MsgType.OUTGAMERESPONE, LeaveRoom(s));
            SendCurrency(s);
        }

        // A VIP stay whose time is up: the player still in that room is sent out of it, as on
        // quitting.
        public static void StayOver(Session s, Room room)
        {
            ushort table;
            uint seat;
            if (s.State.SeatOf(Uin(s), out table, out seat) == room && room.Tables[table][seat - 1] == s) QuitRoom(s, null);
        }

        // A player whose connection ends leaves the seat it holds.
        public static void OnDisconnect(Session s)
        {
            ushort table;
            uint seat;
            Room r = s.State.SeatOf(Uin(s), out table, out seat);
            if (r != null && r.Tables[table][seat - 1] == s) LeaveRoom(s);
        }

        // Frees the player's seat and tells the others at the table; the message they heard.
        private static OutGameRespone LeaveRoom(Session s)
        {
            OutGameRespone rsp = new OutGameRespone { uin = Uin(s) };
            foreach (Session x in s.State.Leave(Uin(s)))
                x.Send(MsgType.OUTGAMERESPONE, rsp);
            return rsp;
        }

        private static void VipRoomList(Session s, byte[] data)
        {
            protoVipRoomListResponse rsp = new protoVipRoomListResponse();
            foreach (Room r in s.State.Rooms.FindAll(x => x.Vip))
                rsp.vipRoomList.Add(new VipRoomInfo
                {
                    roomId = r.Id, beginTime = "000000", endTime = "235959", vip = r.VipLevel, level = 0, minCoin = r.MinCoin,
                    gunlist = "", roomName = r.Name, url = "", stayTime = r.StayTime, costCoin = r.CostCoin, costItems = "0", reserve1 = ""
                });
            s.Send(MsgType.VIP_ROOMLIST_RESPONSE, rsp);
        }

        // 1 when the player has paid the room's entry already (and goes in at once), else 0.
        private static void VipRoomState(Session s, byte[] data)
        {
            protoVipRoomSignUpStatusRequest req = Read<protoVipRoomSignUpStatusRequest>(data);
            Room room = s.State.FindRoom(req.roomId);
            s.Send(MsgType.VIPROOM_SIGNUP_STATUS_RESPONSE, new protoVipRoomSignUpStatusResponse { roomId = req.roomId, result = room != null && s.State.HasPaid(room, Uin(s)) ? 1 : 0 });
        }

        // The client's own time comes back: that is how it measures the link.
        private static void HeartBeat(Session s, byte[] data)
        {
            ClientHeartbeatRequest req = Read<ClientHeartbeatRequest>(data);
            s.Send(MsgType.CLIENT_HEARTBEAT_RESPONE, new ClientHeartbeatRespone { time = req.time, field1 = req.field1, field2 = req.field2 });
        }
    }
}
