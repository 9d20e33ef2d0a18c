// Stand-in server: the torpedo and auction state (each account's torpedoes and second password,
// what was given to whom).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class TorpedoType
    {
        public uint Id;
        public string Name;
        public uint SellPrice;
        public uint MinGive;
        public uint Chips;      // chips that make one in synthesis; 0: it is not made
    }

    public class PresentRecord
    {
        public Account From;
        public Account To;
        public uint ItemTypeId;
        public uint Num;
        public uint Time;
    }

    public partial class State
    {
        public const uint TorpedoChip = 4000004;

        // The torpedoes as PropsType numbers them, and the chip they are made of.
        public readonly TorpedoType[] TorpedoTypes =
        {
            new TorpedoType { Id = 4000002, Name = "Bronze Torpedo", SellPrice = 5000, MinGive = 1, Chips = 10 },
            new TorpedoType { Id = 4000007, Name = "Silver Torpedo", SellPrice = 20000, MinGive = 1, Chips = 40 },
            new TorpedoType { Id = 4000003, Name = "Gold Torpedo", SellPrice = 50000, MinGive = 1, Chips = 0 },
            new TorpedoType { Id = 4000008, Name = "Platinum Torpedo", SellPrice = 100000, MinGive = 1, Chips = 0 },
            new TorpedoType { Id = TorpedoChip, Name = "Torpedo Chip", SellPrice = 500, MinGive = 0, Chips = 0 },
        };

        // What every account holds when it first asks: item type id and count.
        private static readonly uint[][] s_StartTorpedoes = { new uint[] { 4000002, 20 }, new uint[] { 4000007, 5 }, new uint[] { 4000003, 2 }, new uint[] { TorpedoChip, 30 } };

        private readonly Dictionary<uint, Dictionary<uint, uint>> _torpedoes = new Dictionary<uint, Dictionary<uint, uint>>();
        private readonly List<PresentRecord> _presents = new List<PresentRecord>();

        public TorpedoType FindTorpedoType(uint id)
        {
            return Array.Find(TorpedoTypes, t => t.Id == id);
        }

        // An account's torpedoes by item type id (a copy).
        public Dictionary<uint, uint> Torpedoes(Account a)
        {
            lock (_lock) return new Dictionary<uint, uint>(TorpedoesOf(a));
        }

        private Dictionary<uint, uint> TorpedoesOf(Account a)
        {
            Dictionary<uint, uint> held;
            if (!_torpedoes.TryGetValue(a.Uin, out held))
            {
                held = new Dictionary<uint, uint>();
                foreach (uint[] t in s_StartTorpedoes) held[t[0]] = t[1];
                _torpedoes[a.Uin] = held;
            }
            return held;
        }

        private uint Count(Account a, uint type)
        {
            uint n;
            return TorpedoesOf(a).TryGetValue(type, out n) ? n : 0;
        }

        // Whether an account may give num torpedoes of a type: 0, or the present error of Handlers.
        public uint PresentCheck(Account a, uint type, uint num)
        {
            lock (_lock)
            {
                TorpedoType t = FindTorpedoType(type);
                if (t == null || t.MinGive == 0) return Handlers.PresentNotGiven;
                if (num < t.MinGive) return Handlers.PresentTooFew;
                return Count(a, type) < num ? Handlers.PresentTooMany : 0;
            }
        }

        // Moves the torpedoes from one account to the other and keeps the record of it.
        public uint Present(Account from, Account to, uint type, uint num, uint time)
        {
            lock (_lock)
            {
                uint err = PresentCheck(from, type, num);
                if (err != 0) return err;
                TorpedoesOf(from)[type] -= num;
                TorpedoesOf(to)[type] = Count(to, type) + num;
                _presents.Add(new PresentRecord { From = from, To = to, ItemTypeId = type, Num = num, Time = time });
                return 0;
            }
        }

        // What an account has received (or given), the newest first.
        public List<PresentRecord> Presents(Account a, bool received)
        {
            lock (_lock)
            {
                List<PresentRecord> list = _presents.FindAll(p => (received ? p.To : p.From) == a);
                list.Reverse();
                return list;
            }
        }

        // Takes num of a type from an account: false when too few are held.
        public bool TakeTorpedoes(Account a, uint type, uint num)
        {
            lock (_lock)
            {
                if (num == 0 || Count(a, type) < num) return false;
                TorpedoesOf(a)[type] -= num;
                return true;
            }
        }

        public void AddTorpedoes(Account a, uint type, uint num)
        {
            lock (_lock) TorpedoesOf(a)[type] = Count(a, type) + num;
        }
    }
}
