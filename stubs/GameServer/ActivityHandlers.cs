// Stand-in server: the answers for the tasks, sign-in, activities, free coins and treasures,
// computed from the request and the player's activity state.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The player's wealth after a reward: the client takes it as its new balance.
        private static void SendCurrency(Session s)
        {
            s.Send(MsgType.USER_CURRENCY_RESPONE, new UserCurrencyRespone { uin = s.Account.Uin, coin = (uint)s.Account.Coin, money = (uint)s.Account.Diamond });
        }

        // Pays a reward's coins and tells the client its new balance (the console tells it too).
        private static void Pay(Session s, uint rewardId)
        {
            s.Account.Coin += State.RewardCoins[rewardId];
            Console.WriteLine("uin " + s.Account.Uin + " paid reward " + rewardId + ": " + State.RewardCoins[rewardId] + " coins, now " + s.Account.Coin);
            SendCurrency(s);
        }

        private static List<TaskInfo> TaskList(Session s)
        {
            List<TaskInfo> list = new List<TaskInfo>();
            ActivityPlayer p = s.State.Activity(s.Account);
            lock (p)
                foreach (TaskRow t in State.Tasks)
                    list.Add(new TaskInfo { task_id = t.Id, status = State.TaskStatus(p, t), complete_value = t.Key + ":" + State.Progress(p, t), remaining_time = 0 });
            return list;
        }

        // The day's tasks with their progress, chests last.
        private static void DailyTasks(Session s, byte[] data)
        {
            s.Send(MsgType.QUERY_LIVENESS_TASK_INFO_RESPONE, new QueryLivenessTaskInfoRespone { task_list = TaskList(s) });
        }

        private static void QueryTaskInfo(Session s, byte[] data)
        {
            s.Send(MsgType.TASK_INFO_NEW_RESPONE, new TaskInfoRespone { task_list = TaskList(s) });
        }

        // A chest pays its reward once, when the day's liveness reaches it: result 1 and the reward id, else 0.
        private static void LivenessGift(Session s, byte[] data)
        {
            GetLivenessGiftRequest req = Read<GetLivenessGiftRequest>(data);
            ActivityPlayer p = s.State.Activity(s.Account);
            TaskRow chest = Array.Find(State.Tasks, t => t.Id == req.task_id && t.Type == 4);
            GetLivenessGiftRespone rsp = new GetLivenessGiftRespone();
            lock (p)
                if (chest != null && State.TaskStatus(p, chest) == 2)
                {
                    p.ChestsTaken.Add(chest.Id);
                    rsp.result = 1;
                    rsp.reward_id = chest.Reward;
                }
            s.Send(MsgType.GET_LIVENESS_GIFT_RESPONE, rsp);
            if (rsp.result == 1) Pay(s, rsp.reward_id);
        }

        // Today (Unix seconds), the run of days signed, the days signed this month and which they are.
        private static void SignInStatus(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoQuerySignInRespone rsp = new protoQuerySignInRespone { nowtime = DateTimeOffset.Now.ToUnixTimeSeconds() };
            lock (p)
            {
                rsp.contiTimes = p.LastSigned >= p.Day.AddDays(-1) ? p.SignedRun : 0;
                rsp.totalTimes = (uint)System.Numerics.BitOperations.PopCount(p.SignedDays);
                rsp.detail = p.SignedDays;
            }
            s.Send(MsgType.QUERY_SIGNIN_RESPONE, rsp);
        }

        // The first sign-in of a day pays the day's coins, the run's (from two days on) and the
        // month's (on its 15th and 25th day) and answers their reward ids; a second one pays nothing (ids 0).
        private static void SignIn(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoSignInRespone rsp = new protoSignInRespone();
            lock (p)
                if ((p.SignedDays >> (p.Day.Day - 1) & 1) == 0)
                {
                    p.SignedRun = p.LastSigned == p.Day.AddDays(-1) ? p.SignedRun + 1 : 1;
                    p.LastSigned = p.Day;
                    p.SignedDays |= 1u << (p.Day.Day - 1);
                    uint total = (uint)System.Numerics.BitOperations.PopCount(p.SignedDays);
                    rsp.signInReward = 3101;
                    rsp.contiReward = p.SignedRun >= 2 ? 3100 + Math.Min(p.SignedRun, 7) : 0;
                    rsp.totalReward = total == 15 || total == 25 ? 3100 + total : 0;
                }
            s.Send(MsgType.SSIGNIN_RESPONE, rsp);
            foreach (uint id in new[] { rsp.signInReward, rsp.contiReward, rsp.totalReward })
                if (id != 0) Pay(s, id);
        }
    }
}
