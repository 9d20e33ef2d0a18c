// Stand-in server: the state of the tasks, sign-in, activities, free coins and treasures: the
// rewards they pay (as the client's tDictReward, tDictTask and tDictActivity tables list them) and
// each player's progress in them, kept per day.
using System;
using System.Collections.Generic;

namespace GameServer
{
    // One daily task: its id, its target type (TaskEventDelegate numbers them; 4 is an activity
    // chest), the target count, and the liveness it gives or, for a chest, the reward it pays.
    public class TaskRow
    {
        public uint Id;
        public uint Type;
        public string Key;
        public uint Target;
        public uint Liveness;
        public uint Reward;
    }

    public class ActivityPlayer
    {
        // The day the daily part is for: the fish caught, the chests of the tasks taken, the time
        // gift, the doles, the treasure sea draws and the lucky cat's teases.
        public DateTime Day;
        public int Catches;
        public readonly HashSet<uint> ChestsTaken = new HashSet<uint>();
        public bool TimeGiftTaken;
        public uint DolesTaken;
        public readonly Dictionary<uint, uint> ChestDraws = new Dictionary<uint, uint>();
        // Happy wealth: the player's points and the grid's cells opened.
        public uint WealthScore = State.WealthStartScore;
        public readonly HashSet<uint> WealthOpened = new HashSet<uint>();
        // The sign-in wheel: the days turned and the last.
        public uint WheelDays;
        public DateTime LastWheel;
        // Seven days: the first day the player saw it, and the days' rewards taken (day * 10 + type).
        public DateTime SevenDaysFrom;
        public readonly HashSet<uint> SevenDaysTaken = new HashSet<uint>();
        public uint LuckyCatDraws;
        // The prize draw: the first day the player saw it, and the days whose prize was bought.
        public DateTime PrizeDrawFrom;
        public readonly HashSet<uint> PrizesBought = new HashSet<uint>();
        // Sign-in: the days of this month signed (bit n-1 for day n), the run of days and the last day signed.
        public uint SignedDays;
        public uint SignedRun;
        public DateTime LastSigned;
        // The operating activities' rows taken today (activity id * 1000 + row id).
        public readonly HashSet<uint> RowsTaken = new HashSet<uint>();
    }

    // One row of an operating activity (the gold activity: hold so many coins): its id, text,
    // target coins and reward.
    public class ActivityRow
    {
        public uint Id;
        public string Note;
        public long Coins;
        public uint Reward;
    }

    // A treasure sea chest: its id, title, coins a draw costs, draws a day and the rewards its
    // draws pay in turn.
    public class TreasureChest
    {
        public uint Id;
        public string Title;
        public uint Cost;
        public uint Draws;
        public uint[] Rewards;
    }

    public partial class State
    {
        // The activities listed in the activity window: ActivityType, id, title, priority (higher first).
        public static readonly object[][] Activities =
        {
            new object[] { 11u, 11u, "Gift key", 3u },
            new object[] { 17u, 17u, "God of wealth", 2u },
            new object[] { 1u, 1u, "Sign-in wheel", 1u },
            new object[] { 3u, 3u, "Seven days", 0u },
            new object[] { 10u, 10u, "Lucky cat", 0u },
            new object[] { 14u, 14u, "Points race", 0u },
            new object[] { 13u, 13u, "Happy wealth", 0u },
            new object[] { 9u, 9u, "Prize draw", 0u },
            new object[] { 12u, 12u, "Exchange", 0u },
            new object[] { 19u, 19u, "Auction", 0u },
        };

        public const uint GoldActivity = 17, WheelActivity = 1, LuckyCatActivity = 10, PrizeDrawActivity = 9;

        // The lucky cat: three teases a day at 2000 coins each, paying its five prizes in turn;
        // its records of wins are everyone's, newest first. A player short of coins is offered a
        // recharge of the mall's diamond list (60 diamonds), the list the client looks it up in.
        public const uint LuckyCatTeases = 3, LuckyCatCost = 2000, LuckyCatRecharge = 9101;
        public static readonly uint[] LuckyCatRewards = { 3701, 3702, 3703, 3704, 3705 };
        public readonly List<string> LuckyCatRecords = new List<string>();

        // The sign-in wheel's eight prizes (one a day, in turn) and the extra rewards of its 1st,
        // 3rd, 5th and 7th day.
        public static readonly uint[] WheelRewards = { 3501, 3502, 3503, 3504, 3505, 3506, 3507, 3508 };
        public static readonly uint[][] WheelExtras = { new uint[] { 1, 3511 }, new uint[] { 3, 3512 }, new uint[] { 5, 3513 }, new uint[] { 7, 3514 } };

        public static readonly ActivityRow[] GoldRows =
        {
            new ActivityRow { Id = 1, Note = "Hold 10,000 coins", Coins = 10000, Reward = 3201 },
            new ActivityRow { Id = 2, Note = "Hold 50,000 coins", Coins = 50000, Reward = 3202 },
        };

        // The day's time gift (tDictActivity type 3 lists its key, hours and reward) and the dole:
        // four a day, its coins each.
        public const uint TimeGiftKey = 301, TimeGiftReward = 3301, Doles = 4, DoleCoins = 2000;

        public static readonly TreasureChest[] TreasureChests =
        {
            new TreasureChest { Id = 1, Title = "Bronze chest", Cost = 3000, Draws = 3, Rewards = new uint[] { 3401, 3402, 3403 } },
            new TreasureChest { Id = 2, Title = "Silver chest", Cost = 20000, Draws = 2, Rewards = new uint[] { 3403, 3404, 3405 } },
        };

        // Happy wealth: 24 cells, each paying the coins of its prize (cell i has prize i % 5, the
        // last the grand one), a cell costing 10 points, opening all the rest 10 a cell, a reset 20.
        public const uint WealthId = 1, WealthCells = 24, WealthCellScore = 10, WealthResetScore = 20, WealthStartScore = 100;
        public static readonly uint[] WealthPrizes = { 100, 200, 500, 1000, 5000 };

        // The happy wealth bulletin: each opening, numbered from 1 (index, time, nick, text).
        public readonly List<object[]> WealthNotices = new List<object[]>();

        // Gift key to its coins; a key can be used once.
        public static readonly Dictionary<string, long> GiftKeys = new Dictionary<string, long> { { "GIFT2026", 3000 }, { "WELCOME", 1500 } };
        private readonly HashSet<string> _keysUsed = new HashSet<string>();

        // True, and the key is used up, when the key is known and not used yet.
        public bool UseKey(string key)
        {
            lock (_lock) return GiftKeys.ContainsKey(key) && _keysUsed.Add(key);
        }

        // Reward id to its coins, as tDictReward lists them.
        public static readonly Dictionary<uint, long> RewardCoins = new Dictionary<uint, long>
        {
            { 3001, 2000 }, { 3002, 5000 },
            { 3101, 1000 }, { 3102, 200 }, { 3103, 300 }, { 3104, 400 }, { 3105, 500 }, { 3106, 600 }, { 3107, 700 },
            { 3115, 15000 }, { 3125, 25000 },
            { 3201, 1000 }, { 3202, 3000 }, { 3301, 500 },
            { 3401, 1000 }, { 3402, 2000 }, { 3403, 4000 }, { 3404, 10000 }, { 3405, 30000 },
            { 3501, 100 }, { 3502, 200 }, { 3503, 300 }, { 3504, 400 }, { 3505, 500 }, { 3506, 600 }, { 3507, 700 }, { 3508, 800 },
            { 3511, 1000 }, { 3512, 2000 }, { 3513, 3000 }, { 3514, 5000 },
            { 3601, 1000 }, { 3602, 2000 }, { 3603, 3000 }, { 3604, 4000 }, { 3605, 5000 }, { 3606, 6000 }, { 3607, 7000 },
            { 3611, 10000 }, { 3612, 20000 }, { 3613, 30000 }, { 3614, 40000 }, { 3615, 50000 }, { 3616, 60000 }, { 3617, 70000 },
            { 3701, 1000 }, { 3702, 2000 }, { 3703, 3000 }, { 3704, 5000 }, { 3705, 8000 },
            { 3801, 3000 }, { 3802, 6000 }, { 3803, 9000 }, { 3804, 12000 }, { 3805, 15000 }, { 3806, 18000 }, { 3807, 21000 },
        };

        // The day's tasks in the order listed, chests last (the client reads the last one's target as the full bar).
        public static readonly TaskRow[] Tasks =
        {
            new TaskRow { Id = 2, Type = 7, Key = "signin", Target = 1, Liveness = 20 },
            new TaskRow { Id = 3, Type = 8, Key = "gift", Target = 1, Liveness = 20 },
            new TaskRow { Id = 1, Type = 6, Key = "fish", Target = 10, Liveness = 20 },
            new TaskRow { Id = 101, Type = 4, Key = "liveness", Target = 20, Reward = 3001 },
            new TaskRow { Id = 102, Type = 4, Key = "liveness", Target = 40, Reward = 3002 },
        };

        private readonly Dictionary<uint, ActivityPlayer> _activity = new Dictionary<uint, ActivityPlayer>();

        // A player's activity state, its daily part started afresh on a new day; lock it while using it.
        public ActivityPlayer Activity(Account a)
        {
            lock (_lock)
            {
                ActivityPlayer p;
                if (!_activity.TryGetValue(a.Uin, out p)) _activity[a.Uin] = p = new ActivityPlayer();
                if (p.Day != DateTime.Today)
                {
                    if (p.Day.Month != DateTime.Today.Month) p.SignedDays = 0;
                    p.Day = DateTime.Today;
                    p.Catches = 0;
                    p.TimeGiftTaken = false;
                    p.DolesTaken = 0;
                    p.ChestDraws.Clear();
                    p.LuckyCatDraws = 0;
                    p.ChestsTaken.Clear();
                    p.RowsTaken.Clear();
                }
                return p;
            }
        }

        // A fish caught counts toward the day's catch task.
        public void CountCatch(Account a)
        {
            ActivityPlayer p = Activity(a);
            lock (p) p.Catches++;
        }

        // How far a player is with a task: catches, today's sign-in, the time gift, or (for a chest) the liveness.
        public static uint Progress(ActivityPlayer p, TaskRow t)
        {
            switch (t.Type)
            {
                case 6: return (uint)Math.Min(p.Catches, (int)t.Target);
                case 7: return (p.SignedDays >> (p.Day.Day - 1) & 1) != 0 ? 1u : 0u;
                case 8: return p.TimeGiftTaken ? 1u : 0u;
                case 4:
                    uint liveness = 0;
                    foreach (TaskRow x in Tasks)
                        if (x.Type != 4 && Progress(p, x) >= x.Target) liveness += x.Liveness;
                    return liveness;
            }
            return 0;
        }

        // A task's status: 1 under way, 2 done; a chest's: 1 locked, 2 to take, 3 taken.
        public static uint TaskStatus(ActivityPlayer p, TaskRow t)
        {
            if (t.Type == 4 && p.ChestsTaken.Contains(t.Id)) return 3;
            return Progress(p, t) >= t.Target ? 2u : 1u;
        }
    }
}
