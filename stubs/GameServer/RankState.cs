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

    // A match: its room and schedule, type (MatchRoomType: 7 quick, 8 elite, 9 especially), entry
    // cost in coins, when it begins; sign-up opens 90 minutes before and play lasts 10 minutes.
    public class Match
    {
        public uint Room;
        public uint Schedule;
        public uint Type;
        public string Name;
        public uint Cost;
        public DateTime Begin;
        public uint Min = 2;
        public uint Max = 50;
        public readonly HashSet<uint> SignedUp = new HashSet<uint>();

        public DateTime SignUpOpens { get { return Begin.AddMinutes(-90); } }
        public DateTime End { get { return Begin.AddMinutes(10); } }
    }

    public partial class State
    {
        // Tickets held and rewards won, by uin (player1 and player2 start with some).
        private readonly Dictionary<uint, long> _tickets = new Dictionary<uint, long> { { 100001, 300 }, { 100002, 120 } };
        private readonly Dictionary<uint, long> _rewards = new Dictionary<uint, long> { { 100001, 2 }, { 100002, 5 } };

        // Score boards by name ("arena:ROOM:1" today, "arena:ROOM:0" yesterday, ...): score by uin.
        private readonly Dictionary<string, Dictionary<uint, long>> _boards = new Dictionary<string, Dictionary<uint, long>>
        {
            { "arena:16781569:1", new Dictionary<uint, long> { { 100002, 3200 }, { 100001, 1500 } } },
            { "arena:16781569:0", new Dictionary<uint, long> { { 100001, 4800 }, { 100002, 2100 } } },
            { "arena:16781570:0", new Dictionary<uint, long> { { 100002, 9000 } } },
            { "match:16781825:100", new Dictionary<uint, long> { { 100002, 1320 }, { 100001, 880 } } },
            { "points:1", new Dictionary<uint, long> { { 100001, 640 }, { 100002, 410 } } },
        };

        // The reward tiers of a room or match (its id as the client asks for it), places From to To.
        public readonly Dictionary<string, RewardTier[]> RewardTiers = new Dictionary<string, RewardTier[]>
        {
            { "16781569", new[] { new RewardTier { Id = 5001, From = 1, To = 1, Coin = 5000 }, new RewardTier { Id = 5002, From = 2, To = 3, Coin = 2000 } } },
            { "16781570", new[] { new RewardTier { Id = 5011, From = 1, To = 1, Coin = 20000 }, new RewardTier { Id = 5012, From = 2, To = 5, Coin = 8000 } } },
            { "16781825", new[] { new RewardTier { Id = 5101, From = 1, To = 1, Coin = 10000 }, new RewardTier { Id = 5102, From = 2, To = 3, Coin = 3000 } } },
            { "16781826", new[] { new RewardTier { Id = 5111, From = 1, To = 3, Coin = 30000 } } },
            { "16781827", new[] { new RewardTier { Id = 5121, From = 1, To = 10, Coin = 8000 } } },
            { "16782081", new[] { new RewardTier { Id = 5201, From = 1, To = 1, Coin = 6000 }, new RewardTier { Id = 5202, From = 2, To = 5, Coin = 1500 } } },
        };

        // The matches, timed from the server's start: a quick cup played two hours ago (its scores
        // below) and one open for sign-up, an elite cup whose sign-up opens in two hours, a grand cup
        // open for sign-up.
        public readonly List<Match> Matches = new List<Match>
        {
            new Match { Room = 16781825, Schedule = 100, Type = 7, Name = "Quick Cup", Cost = 1000, Begin = DateTime.Now.AddHours(-2) },
            new Match { Room = 16781825, Schedule = 101, Type = 7, Name = "Quick Cup", Cost = 1000, Begin = DateTime.Now.AddMinutes(30) },
            new Match { Room = 16781826, Schedule = 202, Type = 8, Name = "Elite Cup", Cost = 5000, Begin = DateTime.Now.AddMinutes(210) },
            new Match { Room = 16781827, Schedule = 301, Type = 9, Name = "Grand Cup", Cost = 2000, Begin = DateTime.Now.AddMinutes(80), Max = 200 },
        };

        // The texts the server keeps, by language id: the rules of the match rooms (their FIELD3_KEY).
        public readonly Dictionary<uint, string> Texts = new Dictionary<uint, string>
        {
            { 290301, "Sign up before the cup begins; score the most in ten minutes of play." },
            { 290302, "The elite cup: the three best scores win." },
            { 290303, "The grand cup: the ten best scores win." },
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

        public void AddCoin(Account a, long coin)
        {
            lock (_lock) a.Coin += coin;
        }

        // The matches as they stand (the list is its own lock: a match may be added while the server runs).
        public List<Match> MatchesNow()
        {
            lock (Matches) return new List<Match>(Matches);
        }

        public Match FindMatch(uint room, uint schedule)
        {
            return MatchesNow().FirstOrDefault(m => m.Room == room && m.Schedule == schedule);
        }

        // The matches of a type, or (99) the ones a player signed up for.
        public List<Match> MatchesOf(uint type, Account a)
        {
            List<Match> matches = MatchesNow();
            lock (_lock) return matches.Where(m => type == 99 ? m.SignedUp.Contains(a.Uin) : m.Type == type).ToList();
        }

        public uint Entrants(Match m)
        {
            lock (_lock) return (uint)m.SignedUp.Count;
        }

        // A match's status (MATCH_STATUS) for a player, and the seconds left in it: a player signed up
        // is made ready in its last minute before it begins.
        public int MatchStatus(Match m, Account a, out uint seconds)
        {
            DateTime now = DateTime.Now;
            lock (_lock)
            {
                if (now < m.SignUpOpens) { seconds = (uint)(m.SignUpOpens - now).TotalSeconds; return 0; }
                if (now < m.Begin) { seconds = (uint)(m.Begin - now).TotalSeconds; return !m.SignedUp.Contains(a.Uin) ? 2 : seconds < 60 ? 4 : 10; }
                if (now < m.End) { seconds = (uint)(m.End - now).TotalSeconds; return 6; }
                seconds = 0;
                return 9;
            }
        }

        // The players online, each with the statuses of the matches it was last told, by "uin:room:schedule".
        private readonly Dictionary<string, int> _told = new Dictionary<string, int>();

        public List<Session> Online()
        {
            lock (_online) return new List<Session>(_online);
        }

        // True when a match's status for a player changed since it was last seen (the first look tells nothing).
        public bool StatusChanged(Account a, Match m, int status)
        {
            string key = a.Uin + ":" + m.Room + ":" + m.Schedule;
            int last;
            lock (_lock)
            {
                bool changed = _told.TryGetValue(key, out last) && last != status;
                _told[key] = status;
                return changed;
            }
        }

        // Signs a player up (SIGN_UP_STATUS): 2 signed up before, 4 not in its sign-up time, 5 too few coins.
        public int SignUp(Match m, Account a)
        {
            uint seconds;
            lock (_lock)
            {
                int status = MatchStatus(m, a, out seconds);
                if (status == 10) return 2;
                if (status != 2) return 4;
                if (a.Coin < m.Cost) return 5;
                a.Coin -= m.Cost;
                m.SignedUp.Add(a.Uin);
                return 0;
            }
        }

        // The points race (its rewards under room 16782081): points are won by catches in the game
        // rooms it names; race 1 was run yesterday, race 2 runs from ten minutes before the server's
        // start for two hours.
        public const uint PointsRaceRoom = 16782081;
        // Its page in the activity window (ActivityType 14) and the rule the page shows.
        public const uint PointsRaceActivity = 14;
        public const string PointsRaceRule = "Catch fish in the race's rooms while it runs: each catch's coins are its points, and the best places win coins.";
        public readonly uint[] PointsRaceRooms = { 16781313, 16781314, 16781315 };
        public readonly DateTime[] PointsRaceBegins = { DateTime.Now.AddDays(-1), DateTime.Now.AddMinutes(-10) };
        public static readonly TimeSpan PointsRaceLength = TimeSpan.FromHours(2);

        // The race running now (1-based), 0 when none is.
        public int PointsRaceNow()
        {
            DateTime now = DateTime.Now;
            for (int i = 0; i < PointsRaceBegins.Length; i++)
                if (now >= PointsRaceBegins[i] && now < PointsRaceBegins[i] + PointsRaceLength) return i + 1;
            return 0;
        }

        // The match of a room that a player signed up for and that is ready (4) or played (6) now, or null.
        public Match PlayingMatch(Account a, uint room)
        {
            uint seconds;
            lock (_lock) return MatchesNow().FirstOrDefault(m => m.Room == room && m.SignedUp.Contains(a.Uin) && new[] { 4, 6 }.Contains(MatchStatus(m, a, out seconds)));
        }

        // A catch's score counts on today's board of an arena room, on the board of the match played in a
        // match room, as points in the race, and on the day's board of coins won.
        public void Scored(Account a, uint room, long score)
        {
            AddScore(GainBoard, a, score);
            if (_arenaRooms.Contains(room)) AddScore("arena:" + room + ":1", a, score);
            Match m = PlayingMatch(a, room);
            if (m != null) AddScore("match:" + m.Room + ":" + m.Schedule, a, score);
            AddPoints(a, room, score);
        }

        private static string GainBoard { get { return "gain:" + DateTime.Today.ToString("yyyyMMdd"); } }

        // An account's score on a wealth rank of the multiple rank (MULTIPLE_RANK_TYPE): 10 the coins
        // its catches won today, 21 its diamonds, 30 its coins, 31 its tickets, 32 its level, 33 the
        // rewards it won.
        public long Wealth(uint type, Account a)
        {
            switch (type)
            {
                case 10: return Score(GainBoard, a);
                case 21: return a.Diamond;
                case 30: return a.Coin;
                case 31: return Tickets(a);
                case 32: return LevelOf(ExpOf(a.Uin));
                case 33: return Rewards(a);
                default: return 0;
            }
        }

        private readonly uint[] _arenaRooms = { 16781569, 16781570 };

        // A catch in a game room: its points count in the race running now when the room is one of the race's.
        public void AddPoints(Account a, uint room, long points)
        {
            int race = PointsRaceNow();
            if (race > 0 && PointsRaceRooms.Contains(room)) AddScore("points:" + race, a, points);
        }
    }
}
