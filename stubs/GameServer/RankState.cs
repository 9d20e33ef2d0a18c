// Stand-in server: the state of ranks and competitions (their switches, tickets and rewards won,
// arena, matches, points race).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class State
    {
        // Switch id and flag, as SwitchDefine numbers them: the hall's rank (RANK_BUTTON), arena
        // (FISHING_MAN_BUTTON) and match (NEW_MATCH) buttons.
        public readonly uint[][] RankSwitches = { new uint[] { 1400, 1 }, new uint[] { 1600, 1 }, new uint[] { 175000, 1 } };

        // Tickets held and rewards won, by uin (player1 and player2 start with some).
        private readonly Dictionary<uint, long> _tickets = new Dictionary<uint, long> { { 100001, 300 }, { 100002, 120 } };
        private readonly Dictionary<uint, long> _rewards = new Dictionary<uint, long> { { 100001, 2 }, { 100002, 5 } };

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
    }
}
