// Stand-in server: the state of ranks and competitions (their switches, tickets and rewards won,
// the score boards of the arena rooms, matches and the points race, the rewards they give).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public class RewardTier
    {
        public uint Id;
        public int From;
        public int To;
        public uint Coin;
    }

    public partial class State
    {
        // Switch id and flag, as SwitchDefine numbers them: the hall's rank (RANK_BUTTON), arena
        // (FISHING_MAN_BUTTON) and match (NEW_MATCH) buttons.
        public readonly uint[][] RankSwitches = { new uint[] { 1400, 1 }, new uint[] { 1600, 1 }, new uint[] { 175000, 1 } };

        // Tickets held and rewards won, by uin (player1 and player2 start with some).
        private readonly Dictionary<uint, long> _tickets = new Dictionary<uint, long> { { 100001, 300 }, { 100002, 120 } };
        private readonly Dictionary<uint, long> _rewards = new Dictionary<uint, long> { { 100001, 2 }, { 100002, 5 } };

        // Score boards by name ("arena:ROOM:1" today, "arena:ROOM:0" yesterday, ...): score by uin.
        private readonly Dictionary<string, Dictionary<uint, long>> _boards = new Dictionary<string, Dictionary<uint, long>>
        {
            { "arena:16781569:1", new Dictionary<uint, long> { { 100002, 3200 }, { 100001, 1500 } } },
            { "arena:16781569:0", new Dictionary<uint, long> { { 100001, 4800 }, { 100002, 2100 } } },
            { "arena:16781570:0", new Dictionary<uint, long> { { 100002, 9000 } } },
        };

        // The reward tiers of a room or match (its id as the client asks for it), places From to To.
        public readonly Dictionary<string, RewardTier[]> RewardTiers = new Dictionary<string, RewardTier[]>
        {
            { "16781569", new[] { new RewardTier { Id = 5001, From = 1, To = 1, Coin = 5000 }, new RewardTier { Id = 5002, From = 2, To = 3, Coin = 2000 } } },
            { "16781570", new[] { new RewardTier { Id = 5011, From = 1, To = 1, Coin = 20000 }, new RewardTier { Id = 5012, From = 2, To = 5, Coin = 8000 } } },
        };

        // The rewards taken, as "board:uin".
        private readonly HashSet<string> _taken = new HashSet<string>();

        public long Tickets(Account a)
        {
            lock (_lock) return _tickets.TryGetValue(a.Uin, out long n) ? n : 0;
        }

        public long Rewards(Account a)
        {
            lock (_lock) return _rewards.TryGetValue(a.Uin, out long n) ? n : 0;
        }

        // The accounts whose score is above zero, highest first (the earlier account first on a tie), at most 20.
        public List<Account> Ranked(Func<Account, long> score)
        {
            lock (_lock) return _accounts.Values.Where(a => score(a) > 0).OrderByDescending(score).ThenBy(a => a.Uin).Take(20).ToList();
        }

        // A player's score on a board (0 when it has none).
        public long Score(string board, Account a)
        {
            lock (_lock) return _boards.TryGetValue(board, out Dictionary<uint, long> b) && b.TryGetValue(a.Uin, out long n) ? n : 0;
        }

        public void AddScore(string board, Account a, long score)
        {
            lock (_lock)
            {
                if (!_boards.ContainsKey(board)) _boards[board] = new Dictionary<uint, long>();
                _boards[board][a.Uin] = Score(board, a) + score;
            }
        }

        // The reward tier of a player's place (1-based) on a board, null when the place wins nothing.
        public RewardTier Tier(string rewards, int place)
        {
            RewardTier[] tiers;
            return place > 0 && RewardTiers.TryGetValue(rewards, out tiers) ? tiers.FirstOrDefault(t => place >= t.From && place <= t.To) : null;
        }

        // Takes a player's reward once: true and the reward marked taken, false when it was taken before.
        public bool Take(string board, Account a)
        {
            lock (_lock) return _taken.Add(board + ":" + a.Uin);
        }

        public bool Taken(string board, Account a)
        {
            lock (_lock) return _taken.Contains(board + ":" + a.Uin);
        }

        public Account ByUin(uint uin)
        {
            lock (_lock) return _accounts.Values.FirstOrDefault(a => a.Uin == uin);
        }

        public void AddCoin(Account a, long coin)
        {
            lock (_lock) a.Coin += coin;
        }
    }
}
