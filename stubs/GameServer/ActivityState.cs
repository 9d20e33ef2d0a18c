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
        public DateTime Day;
        public int Catches;
        public bool TimeGiftTaken;
        public readonly HashSet<uint> ChestsTaken = new HashSet<uint>();
        // Sign-in: the days of this month signed (bit n-1 for day n), the run of days and the last day signed.
        public uint SignedDays;
        public uint SignedRun;
        public DateTime LastSigned;
    }

    public partial class State
    {
        // The switches of this area, as SwitchDefine numbers them: daily tasks (3200).
        public static readonly uint[][] ActivitySwitches = { new uint[] { 3200, 1 } };

        // Reward id to its coins, as tDictReward lists them.
        public static readonly Dictionary<uint, long> RewardCoins = new Dictionary<uint, long>
        {
            { 3001, 2000 }, { 3002, 5000 },
            { 3101, 1000 }, { 3102, 200 }, { 3103, 300 }, { 3104, 400 }, { 3105, 500 }, { 3106, 600 }, { 3107, 700 },
            { 3115, 15000 }, { 3125, 25000 },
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
                    p.ChestsTaken.Clear();
                }
                return p;
            }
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
