// Stand-in server: the fish of each room, from the game's own scene, shoal, formation, fish and gun
// tables: the scene a room plays and since when, the fish caught in it, the bet of each shot still
// flying; a room goes on to the next scene when its scene's time is up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    // The scene a room plays: since when, and the fish caught in it.
    public class RoomScene
    {
        public uint Id;
        public DateTime Began;
        public readonly HashSet<uint> Caught = new HashSet<uint>();

        public uint UseTime { get { return (uint)(DateTime.Now - Began).TotalMilliseconds; } }
    }

    public partial class State
    {
        // The gun a player holds first: the lowest of the rooms' gun lists.
        public const byte Gun = 1;

        // Scene id to its time in milliseconds, and to its fish (id to multiple); gun id to level.
        private Dictionary<uint, uint> _sceneTime;
        private Dictionary<uint, Dictionary<uint, uint>> _sceneFish;
        private Dictionary<uint, uint> _gunLevel;
        private readonly Dictionary<uint, uint> _fishType = new Dictionary<uint, uint>();
        private readonly Dictionary<uint, RoomScene> _roomScenes = new Dictionary<uint, RoomScene>();
        // uin and shot order to the bet taken for it.
        private readonly Dictionary<KeyValuePair<uint, uint>, uint> _shots = new Dictionary<KeyValuePair<uint, uint>, uint>();
        private Timer _sceneTimer;

        private static JsonElement[] Table(string name)
        {
            string file = Path.Combine(Program.FindRoot(), "Assets", "Resources", "Json", name + ".json");
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                List<JsonElement> rows = new List<JsonElement>();
                foreach (JsonElement e in doc.RootElement.EnumerateArray()) rows.Add(e.Clone());
                return rows.ToArray();
            }
        }

        // Reads the tables once: each scene's fish by the ids the client gives them (shoal, formation
        // and index, as DataFish makes them), with the multiple (BaseScore) of their kind.
        private void LoadTables()
        {
            if (_sceneTime != null) return;
            Dictionary<uint, uint> multiple = new Dictionary<uint, uint>();
            foreach (JsonElement f in Table("tDictFish"))
                multiple[f.GetProperty("FishTypeID").GetUInt32()] = f.GetProperty("BaseScore").GetUInt32();
            Dictionary<uint, List<JsonElement>> formations = new Dictionary<uint, List<JsonElement>>();
            foreach (JsonElement f in Table("tDictFormation"))
            {
                uint id = f.GetProperty("FormationID").GetUInt32();
                if (!formations.ContainsKey(id)) formations[id] = new List<JsonElement>();
                formations[id].Add(f);
            }
            _sceneTime = new Dictionary<uint, uint>();
            _sceneFish = new Dictionary<uint, Dictionary<uint, uint>>();
            foreach (JsonElement s in Table("tDictScene"))
            {
                uint id = s.GetProperty("SceneID").GetUInt32();
                _sceneTime[id] = s.GetProperty("TotalTime").GetUInt32() * 1000;
                _sceneFish[id] = new Dictionary<uint, uint>();
            }
            foreach (JsonElement shoal in Table("tDictSceneShoal"))
            {
                uint shoalId = shoal.GetProperty("ShoalID").GetUInt32();
                foreach (string formation in shoal.GetProperty("Formation").GetString().Split(';'))
                    foreach (JsonElement f in formations[uint.Parse(formation)])
                    {
                        uint fishId = (shoalId << 0x14) | (uint.Parse(formation) << 0x8) | f.GetProperty("FormationIndex").GetUInt32();
                        _sceneFish[shoal.GetProperty("SceneID").GetUInt32()][fishId] = multiple[f.GetProperty("FishID").GetUInt32()];
                        _fishType[fishId] = f.GetProperty("FishID").GetUInt32();
                    }
            }
            _gunLevel = new Dictionary<uint, uint>();
            foreach (JsonElement g in Table("tDictGun"))
                _gunLevel[g.GetProperty("Gun_ID").GetUInt32()] = g.GetProperty("Gun_level").GetUInt32();
        }

        // The scene a room plays; the first time, the first scene from now, and from then on the
        // clock that moves every room on when its scene's time is up.
        public RoomScene SceneOf(Room r)
        {
            lock (_lock)
            {
                LoadTables();
                RoomScene scene;
                if (!_roomScenes.TryGetValue(r.Id, out scene))
                    _roomScenes[r.Id] = scene = new RoomScene { Id = r.SceneId, Began = DateTime.Now };
                if (_sceneTimer == null) _sceneTimer = new Timer(o => NextScenes(), null, 200, 200);
                return scene;
            }
        }

        private void NextScenes()
        {
            List<KeyValuePair<Room, RoomScene>> changed = new List<KeyValuePair<Room, RoomScene>>();
            lock (_lock)
                foreach (Room r in Rooms)
                {
                    RoomScene scene;
                    if (!_roomScenes.TryGetValue(r.Id, out scene) || scene.UseTime < _sceneTime[scene.Id]) continue;
                    uint next = scene.Id + 1;
                    _roomScenes[r.Id] = scene = new RoomScene { Id = _sceneTime.ContainsKey(next) ? next : 1, Began = DateTime.Now };
                    changed.Add(new KeyValuePair<Room, RoomScene>(r, scene));
                }
            foreach (KeyValuePair<Room, RoomScene> c in changed)
                Handlers.NewScene(this, c.Key, c.Value);
        }

        // The multiple of a fish still alive in the scene, or 0.
        public uint MultipleOf(RoomScene scene, uint fishId)
        {
            lock (_lock)
            {
                uint m;
                return !scene.Caught.Contains(fishId) && _sceneFish[scene.Id].TryGetValue(fishId, out m) ? m : 0;
            }
        }

        public List<uint> CaughtIn(RoomScene scene)
        {
            lock (_lock) return new List<uint>(scene.Caught);
        }

        public uint GunLevel(uint gun)
        {
            lock (_lock)
            {
                LoadTables();
                return _gunLevel[gun];
            }
        }

        // Takes the bet of a shot from the player's coins; false when the coins can't pay it.
        public bool TakeBet(Account a, uint order, uint bet)
        {
            lock (_lock)
            {
                if (a.Coin < bet) return false;
                a.Coin -= bet;
                _shots[new KeyValuePair<uint, uint>(a.Uin, order)] = bet;
                return true;
            }
        }

        // The bet of the shot whose net a hit report names, once; 0 for a shot not taken.
        public uint HitBy(uint uin, uint order)
        {
            lock (_lock)
            {
                uint bet;
                KeyValuePair<uint, uint> key = new KeyValuePair<uint, uint>(uin, order);
                if (!_shots.TryGetValue(key, out bet)) return 0;
                _shots.Remove(key);
                return bet;
            }
        }

        // A hit catches a fish by a chance of one in its multiple.
        public bool Catches(uint multiple)
        {
            lock (_lock) return _random.Next((int)multiple) == 0;
        }

        public void Catch(RoomScene scene, uint fishId, Account a, uint score)
        {
            lock (_lock)
            {
                scene.Caught.Add(fishId);
                a.Coin += score;
            }
        }

        // Every player seated in a room, at any table.
        public List<Session> InRoom(Room r)
        {
            lock (_lock)
            {
                List<Session> list = new List<Session>();
                foreach (ushort t in r.Tables.Keys) list.AddRange(TableOf(r, t));
                return list;
            }
        }
    }
}
