// Stand-in server: the special fish of the scenes, by their kind in the game's fish table (its Type
// as FishType numbers them and its DynScore tickets), the tickets they pay and the items they give.
using System.Collections.Generic;
using System.Text.Json;

namespace GameServer
{
    public class FishKind
    {
        public uint Type;
        public uint Tickets;
    }

    public partial class State
    {
        // FishType: a card, a chest.
        public const uint Card = 5;
        public const uint Chest = 7;

        // Fish type id to its kind.
        private Dictionary<uint, FishKind> _kinds;

        private void LoadKinds()
        {
            if (_kinds != null) return;
            LoadTables();
            _kinds = new Dictionary<uint, FishKind>();
            foreach (JsonElement f in Table("tDictFish"))
            {
                JsonElement tickets;
                _kinds[f.GetProperty("FishTypeID").GetUInt32()] = new FishKind
                {
                    Type = f.GetProperty("Type").GetUInt32(),
                    Tickets = f.TryGetProperty("DynScore", out tickets) ? tickets.GetUInt32() : 0
                };
            }
        }

        public FishKind KindOf(uint fishId)
        {
            lock (_lock)
            {
                LoadKinds();
                uint type;
                return _fishType.TryGetValue(fishId, out type) ? _kinds[type] : null;
            }
        }

        public void AddTickets(Account a, long num)
        {
            lock (_lock) _tickets[a.Uin] = Tickets(a) + num;
        }

        public void AddSkills(Account a, uint type, uint num)
        {
            SkillsOf(a);
            lock (_lock) _skills[a.Uin][type] += num;
        }
    }
}
