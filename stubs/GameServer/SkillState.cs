// Stand-in server: the skills of a game room: the items each player holds (the lock and freeze
// skills, as the client's PropsType numbers them), the fish each player has locked, and the
// skill each player has running until its time is up.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    // A skill item the server describes: its name, picture, price (in diamonds) and how long it
    // runs in milliseconds.
    public class SkillType
    {
        public uint Id;
        public string Name;
        public string Icon;
        public uint Price;
        public uint Duration;
    }

    public partial class State
    {
        public const uint LockSkill = 8000001;
        public const uint FrozenSkill = 8000002;

        public static readonly SkillType[] SkillTypes =
        {
            new SkillType { Id = LockSkill, Name = "Lock", Icon = "Skill_Lock", Price = 10, Duration = 5000 },
            new SkillType { Id = FrozenSkill, Name = "Freeze", Icon = "Skill_Frozen", Price = 10, Duration = 3000 },
        };

        // uin to item type to count held.
        private readonly Dictionary<uint, Dictionary<uint, uint>> _skills = new Dictionary<uint, Dictionary<uint, uint>>();
        // uin to the fish it has locked; uin and item type to when the skill running ends.
        private readonly Dictionary<uint, uint> _locked = new Dictionary<uint, uint>();
        private readonly Dictionary<KeyValuePair<uint, uint>, DateTime> _running = new Dictionary<KeyValuePair<uint, uint>, DateTime>();
        // uin to the gun it holds; room id to the guns its table (tdictroom's GUN_LIST) allows.
        private readonly Dictionary<uint, byte> _guns = new Dictionary<uint, byte>();
        private Dictionary<uint, List<uint>> _roomGuns;
        // uin to the energy its catches charged (the multiples caught), and to when its energy gun ends.
        private readonly Dictionary<uint, uint> _energy = new Dictionary<uint, uint>();
        private readonly Dictionary<uint, DateTime> _energyGun = new Dictionary<uint, DateTime>();

        // The energy that fills the gun, and how long the energy gun then fires (milliseconds).
        public const uint FullEnergy = 10;
        public const int EnergyTime = 5000;

        // uin to the experience its bets gave: a level for each 100 coins bet.
        private readonly Dictionary<uint, ulong> _exp = new Dictionary<uint, ulong>();
        public const ulong LevelExp = 100;
        // A catch of this multiple or more is broadcast.
        public const uint BroadcastMultiple = 5;

        public static SkillType SkillTypeOf(uint id)
        {
            return Array.Find(SkillTypes, t => t.Id == id);
        }

        // The skill items of a player: three of each to begin with, none for player3, who holds one
        // shot's coins.
        public Dictionary<uint, uint> SkillsOf(Account a)
        {
            lock (_lock)
            {
                Dictionary<uint, uint> items;
                if (!_skills.TryGetValue(a.Uin, out items))
                {
                    _skills[a.Uin] = items = new Dictionary<uint, uint>();
                    foreach (SkillType t in SkillTypes) items[t.Id] = a.Name == "player3" ? 0u : 3u;
                }
                return new Dictionary<uint, uint>(items);
            }
        }

        // Uses an item: 0 when taken and its skill starts; -1 when none is held, -2 while the same
        // skill still runs.
        public int UseItem(Account a, uint type, uint num)
        {
            SkillsOf(a);
            lock (_lock)
            {
                SkillType t = SkillTypeOf(type);
                Dictionary<uint, uint> items = _skills[a.Uin];
                uint held;
                if (t == null || num == 0 || !items.TryGetValue(type, out held) || held < num) return -1;
                KeyValuePair<uint, uint> key = new KeyValuePair<uint, uint>(a.Uin, type);
                DateTime end;
                if (_running.TryGetValue(key, out end) && end > DateTime.Now) return -2;
                items[type] = held - num;
                _running[key] = DateTime.Now.AddMilliseconds(t.Duration);
                return 0;
            }
        }

        public void Lock(uint uin, uint fishId)
        {
            lock (_lock) _locked[uin] = fishId;
        }

        // Ends a player's lock; false when none was held.
        public bool Unlock(uint uin)
        {
            lock (_lock) return _locked.Remove(uin);
        }

        // The scene's clock stops while its fish are frozen: it begins that much later.
        public void Unfreeze(RoomScene scene, uint ms)
        {
            lock (_lock) scene.Began = scene.Began.AddMilliseconds(ms);
        }
   
        // The gun a player holds: the lowest gun until it changes.
        public byte GunOf(uint uin)
        {
            lock (_lock)
            {
                byte gun;
                return _guns.TryGetValue(uin, out gun) ? gun : Gun;
            }
        }

        // Changes a player's gun to one of the room's guns; false for a gun the room doesn't allow.
        public bool ChangeGun(Room r, uint uin, uint gun)
        {
            lock (_lock)
            {
                if (_roomGuns == null)
                {
                    _roomGuns = new Dictionary<uint, List<uint>>();
                    foreach (System.Text.Json.JsonElement e in Table("tdictroom"))
                        _roomGuns[e.GetProperty("ROOM_ID").GetUInt32()] = new List<string>(e.GetProperty("GUN_LIST").GetString().Split(';')).ConvertAll(uint.Parse);
                }
                List<uint> guns;
                if (!_roomGuns.TryGetValue(r.Id, out guns) || !guns.Contains(gun)) return false;
                _guns[uin] = (byte)gun;
                return true;
            }
        }
   
        // Moves a player to another seat of its table; false when that seat is taken or is none.
        public bool MoveSeat(Session s, Room r, ushort table, uint seat, uint to)
        {
            lock (_lock)
            {
                if (to < 1 || to > Room.SeatCount || r.Tables[table][to - 1] != null) return false;
                r.Tables[table][seat - 1] = null;
                r.Tables[table][to - 1] = s;
                return true;
            }
        }
   
        // What a catch pays: twice as much while the player's energy gun fires.
        public uint EnergyRate(uint uin)
        {
            lock (_lock)
            {
                DateTime end;
                return _energyGun.TryGetValue(uin, out end) && end > DateTime.Now ? 2u : 1u;
            }
        }

        // A catch charges the player's energy by the fish's multiple; true when that fills it: the
        // energy gun fires from now, and the energy starts again.
        public bool Charge(uint uin, uint multiple)
        {
            lock (_lock)
            {
                if (EnergyRate(uin) == 2) return false;
                uint energy;
                _energy.TryGetValue(uin, out energy);
                energy += multiple;
                _energy[uin] = energy >= FullEnergy ? 0 : energy;
                if (energy < FullEnergy) return false;
                _energyGun[uin] = DateTime.Now.AddMilliseconds(EnergyTime);
                return true;
            }
        }
   
        // A torpedo catches the fish it is fired at still alive in the scene, and its worth is paid
        // out over them by their multiples, to the last coin; the fish caught, with what each paid.
        public List<FishHitData> Explode(RoomScene scene, Account a, List<uint> fishIds, uint worth)
        {
            lock (_lock)
            {
                Dictionary<uint, uint> hit = new Dictionary<uint, uint>();
                uint total = 0;
                foreach (uint id in fishIds)
                {
                    uint m = MultipleOf(scene, id);
                    if (m == 0 || hit.ContainsKey(id)) continue;
                    hit[id] = m;
                    total += m;
                }
                List<FishHitData> caught = new List<FishHitData>();
                uint counted = 0, paid = 0;
                foreach (KeyValuePair<uint, uint> f in hit)
                {
                    counted += f.Value;
                    uint score = worth * counted / total - paid;
                    paid += score;
                    Catch(scene, f.Key, a, score);
                    caught.Add(new FishHitData { fishid = f.Key, score = score });
                }
                return caught;
            }
        }
   
        public ulong ExpOf(uint uin)
        {
            lock (_lock)
            {
                ulong exp;
                _exp.TryGetValue(uin, out exp);
                return exp;
            }
        }

        public static uint LevelOf(ulong exp)
        {
            return (uint)(1 + exp / LevelExp);
        }

        // A bet gives its coins as experience; true when that reaches the next level.
        public bool GainExp(uint uin, uint bet)
        {
            lock (_lock)
            {
                ulong exp = ExpOf(uin);
                _exp[uin] = exp + bet;
                return LevelOf(exp + bet) > LevelOf(exp);
            }
        }

        // The kind of a fish (tDictFish's FishTypeID) by the id the client gives it.
        public uint FishTypeOf(uint fishId)
        {
            lock (_lock)
            {
                uint type;
                return _fishType.TryGetValue(fishId, out type) ? type : 0;
            }
        }
    }
}
