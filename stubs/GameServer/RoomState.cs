// Stand-in server: the rooms (the normal area's rooms with their entry limits, and the VIP rooms
// with their VIP level and entry cost), their tables and the players seated at them.
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public class Room
    {
        public const int TableCount = 3;
        public const int SeatCount = 4;

        public uint Id;
        public string Name;
        public uint MinCoin;
        // Played at a table the player picks: entering it asks for its tables first.
        public bool ChooseTable;
        // A VIP room: the VIP level it asks, the coins its entry costs (paid once, or again once
        // its time is up) and its time in seconds (0: no end).
        public bool Vip;
        public uint VipLevel;
        public uint CostCoin;
        public uint StayTime;
        // An arena or match room: entered from its own window, not from the room list.
        public bool Compete;
        // Table index (from 1) to its seats; seat id n (1..4, as UserSeat numbers them) is [n - 1].
        public readonly Dictionary<ushort, Session[]> Tables = new Dictionary<ushort, Session[]>();
        public readonly uint SceneId = 1;
        public readonly System.DateTime Opened = System.DateTime.Now;

        public Room()
        {
            for (ushort t = 1; t <= TableCount; t++) Tables[t] = new Session[SeatCount];
        }

        public uint Online()
        {
            uint n = 0;
            foreach (Session[] seats in Tables.Values)
                foreach (Session x in seats)
                    if (x != null) n++;
            return n;
        }
    }

    public partial class State
    {
        // The normal area the login answer names; the client asks for its rooms by this id.
        public const uint NormalArea = 1;

        // The three normal rooms by the ids the client gives their tiers (low, middle, high), the arena
        // and match rooms, and the VIP rooms.
        public readonly List<Room> Rooms = new List<Room>
        {
            new Room { Id = 16781313, Name = "Beginner Bay", MinCoin = 0 },
            new Room { Id = 16781314, Name = "Coral Reef", MinCoin = 5000 },
            new Room { Id = 16781315, Name = "Deep Sea", MinCoin = 40000, ChooseTable = true },
            new Room { Id = 16781569, Name = "Arena Shallows", MinCoin = 0, Compete = true },
            new Room { Id = 16781570, Name = "Arena Depths", MinCoin = 0, Compete = true },
            new Room { Id = 16781825, Name = "Quick Cup", MinCoin = 0, Compete = true },
            new Room { Id = 16781826, Name = "Elite Cup", MinCoin = 0, Compete = true },
            new Room { Id = 16781827, Name = "Grand Cup", MinCoin = 0, Compete = true },
            new Room { Id = 17000001, Name = "Golden Lagoon", MinCoin = 5000, Vip = true, CostCoin = 1000, StayTime = 15 },
            new Room { Id = 17000002, Name = "Pearl Palace", MinCoin = 50000, Vip = true, VipLevel = 1, CostCoin = 5000, StayTime = 1800 },
        };

        // The players who have been shown the tables of a room (room id, uin).
        private readonly HashSet<KeyValuePair<uint, uint>> _tablesShown = new HashSet<KeyValuePair<uint, uint>>();

        public void TablesShown(Room r, uint uin)
        {
            lock (_lock) _tablesShown.Add(new KeyValuePair<uint, uint>(r.Id, uin));
        }

        public bool HasSeenTables(Room r, uint uin)
        {
            lock (_lock) return _tablesShown.Contains(new KeyValuePair<uint, uint>(r.Id, uin));
        }

        // The VIP rooms whose entry a player has paid (room id, uin), with when, and the clocks that
        // end a stay when its time is up.
        private readonly Dictionary<KeyValuePair<uint, uint>, System.DateTime> _paid = new Dictionary<KeyValuePair<uint, uint>, System.DateTime>();
        private readonly List<System.Threading.Timer> _stayTimers = new List<System.Threading.Timer>();

        // Paid, and the room's time since then not up.
        public bool HasPaid(Room r, uint uin)
        {
            lock (_lock) return LeftTime(r, uin) > 0 || (r.StayTime == 0 && _paid.ContainsKey(new KeyValuePair<uint, uint>(r.Id, uin)));
        }

        // The seconds of a paid stay left (0 for a room without an end or an unpaid one).
        public uint LeftTime(Room r, uint uin)
        {
            lock (_lock)
            {
                System.DateTime paid;
                if (r.StayTime == 0 || !_paid.TryGetValue(new KeyValuePair<uint, uint>(r.Id, uin), out paid)) return 0;
                double left = r.StayTime - (System.DateTime.Now - paid).TotalSeconds;
                return left > 0 ? (uint)System.Math.Ceiling(left) : 0;
            }
        }

        // Takes a VIP room's entry cost from the player's coins unless paid already; a room with a
        // time sends the player out of it when that time is up.
        public void PayEntry(Room r, Session s)
        {
            lock (_lock)
            {
                if (HasPaid(r, s.Account.Uin)) return;
                _paid[new KeyValuePair<uint, uint>(r.Id, s.Account.Uin)] = System.DateTime.Now;
                s.Account.Coin -= r.CostCoin;
                if (r.StayTime > 0)
                    _stayTimers.Add(new System.Threading.Timer(o => Handlers.StayOver(s, r), null, r.StayTime * 1000, System.Threading.Timeout.Infinite));
            }
        }

        public List<AreaInfo> Areas()
        {
            return new List<AreaInfo> { new AreaInfo { game_id = 0, game_name = "", area_id = NormalArea, area_name = "Normal", area_flags = 0, area_note = "" } };
        }

        public Room FindRoom(uint id)
        {
            return Rooms.Find(r => r.Id == id);
        }

        // The room, table and seat id a player sits in, or null.
        public Room SeatOf(uint uin, out ushort table, out uint seat)
        {
            lock (_lock)
            {
                foreach (Room r in Rooms)
                    foreach (KeyValuePair<ushort, Session[]> t in r.Tables)
                        for (int i = 0; i < Room.SeatCount; i++)
                            if (t.Value[i] != null && t.Value[i].Account.Uin == uin)
                            {
                                table = t.Key;
                                seat = (uint)(i + 1);
                                return r;
                            }
                table = 0;
                seat = 0;
                return null;
            }
        }

        // Seats a player at the given table and seat, or (table 0) at the first free seat of the
        // room; the player leaves any seat held before. False when the seat is taken or none is free.
        public bool Sit(Session s, Room room, ushort table, uint seat)
        {
            lock (_lock)
            {
                Leave(s.Account.Uin);
                foreach (KeyValuePair<ushort, Session[]> t in room.Tables)
                    for (int i = 0; i < Room.SeatCount; i++)
                        if ((table == 0 || (t.Key == table && i + 1 == seat)) && t.Value[i] == null)
                        {
                            t.Value[i] = s;
                            return true;
                        }
                return false;
            }
        }

        // Frees a player's seat; the others at that table, who are to hear of it.
        public List<Session> Leave(uint uin)
        {
            lock (_lock)
            {
                ushort table;
                uint seat;
                Room r = SeatOf(uin, out table, out seat);
                if (r == null) return new List<Session>();
                r.Tables[table][seat - 1] = null;
                return TableOf(r, table);
            }
        }

        public List<Session> TableOf(Room r, ushort table)
        {
            lock (_lock)
            {
                List<Session> list = new List<Session>();
                foreach (Session x in r.Tables[table])
                    if (x != null) list.Add(x);
                return list;
            }
        }
    }
}
