// Stand-in server: the answers for the tasks, sign-in, activities, free coins and treasures,
// computed from the request and the player's activity state.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // Pays a reward's coins, times rate, and tells the client its new balance (the console tells it too).
        private static void Pay(Session s, uint rewardId, double rate = 1)
        {
            long coins = (long)(State.RewardCoins[rewardId] * rate);
            s.Account.Coin += coins;
            Console.WriteLine("uin " + s.Account.Uin + " paid reward " + rewardId + ": " + coins + " coins, now " + s.Account.Coin);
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
            // Sign-in rewards grow with the VIP level and the month card, as the client shows them.
            double rate = s.State.VipSignInPlus[Math.Min(s.Account.Vip, (uint)s.State.VipSignInPlus.Length - 1)] / 100.0 * s.State.MonthCardRewards[1][1] / 10000.0;
            foreach (uint id in new[] { rsp.signInReward, rsp.contiReward, rsp.totalReward })
                if (id != 0) Pay(s, id, rate);
        }

        // The activities running: the client keeps those its switches and configs know.
        private static void ActivityList(Session s, byte[] data)
        {
            ActivityListRespone rsp = new ActivityListRespone();
            foreach (object[] a in State.Activities)
                rsp.acti_list.Add(new ActivityList { type = (uint)a[0], type_id = (uint)a[1], title = (string)a[2], priority = (uint)a[3] });
            s.Send(MsgType.ACTIVITY_LIST_RESPONE, rsp);
        }

        // Each activity's title and days (this month), and the gold activity's rows with the
        // player's coins against each: 0 under way, 1 to take, 2 taken.
        private static void ActivityDetails(Session s, byte[] data)
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            QueryOperateActivityRespone rsp = new QueryOperateActivityRespone { title_list = new List<OperateActivityTitle>(), data_list = new List<OperateActivityData>() };
            foreach (object[] a in State.Activities)
                rsp.title_list.Add(new OperateActivityTitle { acti_id = (uint)a[1], title = (string)a[2],
                    begin_time = (uint)new DateTimeOffset(month).ToUnixTimeSeconds(), end_time = (uint)new DateTimeOffset(month.AddMonths(1)).ToUnixTimeSeconds() });
            ActivityPlayer p = s.State.Activity(s.Account);
            lock (p)
                foreach (ActivityRow r in State.GoldRows)
                    rsp.data_list.Add(new OperateActivityData { acti_id = State.GoldActivity, data_id = r.Id, note = r.Note, type = State.GoldActivity,
                        status = GoldStatus(s, p, r), complete_value = Math.Min(s.Account.Coin, r.Coins).ToString(), target_value = "coin:" + r.Coins, reward_id = r.Reward });
            s.Send(MsgType.QUERY_OPERATE_ACTIVITY_RESPONE, rsp);
        }

        private static uint GoldStatus(Session s, ActivityPlayer p, ActivityRow r)
        {
            return p.RowsTaken.Contains(State.GoldActivity * 1000 + r.Id) ? 2u : s.Account.Coin >= r.Coins ? 1u : 0u;
        }

        // The asked activity's rule: its title and days, and for the gold activity each row with the
        // coins it pays; the points race has its own rule, an unknown activity none.
        private static void ActivityRule(Session s, byte[] data)
        {
            RuleOperateActivityRequest req = Read<RuleOperateActivityRequest>(data);
            object[] a = Array.Find(State.Activities, x => (uint)x[1] == req.acti_id);
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            string text = req.acti_id == State.PointsRaceActivity ? State.PointsRaceRule : a == null ? "" : a[2] + " runs from " + month.ToString("yyyy-MM-dd") + " to " + month.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd") + ".";
            if (req.acti_id == State.GoldActivity)
            {
                text += " Each row pays once a day while you hold its coins:";
                foreach (ActivityRow r in State.GoldRows)
                    text += "\n" + r.Note + ": " + State.RewardCoins[r.Reward] + " coins";
            }
            s.Send(MsgType.RULE_OPERATE_ACTIVITY_RESPONE, new RuleOperateActivityRespone { acti_id = req.acti_id, text = text });
        }

        // A row pays once, when the player holds its coins: result 1, else 2.
        private static void ActivityReward(Session s, byte[] data)
        {
            GetOperateActivityRequest req = Read<GetOperateActivityRequest>(data);
            ActivityRow row = req.acti_id == State.GoldActivity ? Array.Find(State.GoldRows, r => r.Id == req.data_id) : null;
            ActivityPlayer p = s.State.Activity(s.Account);
            GetOperateActivityRespone rsp = new GetOperateActivityRespone { result = 2, acti_id = req.acti_id, data_id = req.data_id };
            lock (p)
                if (row != null && GoldStatus(s, p, row) == 1)
                {
                    p.RowsTaken.Add(State.GoldActivity * 1000 + row.Id);
                    rsp.result = 1;
                }
            s.Send(MsgType.GET_OPERATE_ACTIVITY_RESPONE, rsp);
            if (rsp.result == 1) Pay(s, row.Reward);
        }

        // A known key pays its coins once (result 0); an unknown one answers 1, a used one 2.
        private static void GiftKey(Session s, byte[] data)
        {
            protoUseGiftRequest req = Read<protoUseGiftRequest>(data);
            string key = (req.key ?? "").Trim().ToUpperInvariant();
            protoUseGiftRespone rsp = new protoUseGiftRespone();
            if (!State.GiftKeys.ContainsKey(key)) rsp.result = 1;
            else if (!s.State.UseKey(key)) rsp.result = 2;
            else
            {
                s.Account.Coin += State.GiftKeys[key];
                rsp.rewardList.Add(new RewardInfo { itemType = 2, quantity = (uint)State.GiftKeys[key] });
            }
            s.Send(MsgType.USE_GIFT_RESPONE, rsp);
            if (rsp.result == 0)
            {
                Console.WriteLine("uin " + s.Account.Uin + " used gift key " + key + ", now " + s.Account.Coin);
                SendCurrency(s);
            }
        }

        // The day's time gift and whether it is taken (0 not yet, 1 taken).
        private static void TimeGiftStatus(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            lock (p) s.Send(MsgType.QUERY_SHARPTIME_GIFT_RESPONE, new QuerySharpTimeGiftRespone { act_key = State.TimeGiftKey, status = p.TimeGiftTaken ? 1 : 0 });
        }

        // The time gift pays once a day (result 0); a second try answers -1.
        private static void TakeTimeGift(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            int result;
            lock (p)
            {
                result = p.TimeGiftTaken ? -1 : 0;
                p.TimeGiftTaken = true;
            }
            s.Send(MsgType.RECEIVE_SHARPTIME_GIFT_RESPONE, new ReceiveSharpTimeGiftRespone { result = result });
            if (result == 0) Pay(s, State.TimeGiftReward);
        }

        // The doles taken today and the coins one pays.
        private static void DoleInfo(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            lock (p) s.Send(MsgType.ACCOUNTALMSINFORESPONE, new AccountALMSInfoRespone { alms = p.DolesTaken, money = State.DoleCoins });
        }

        // A dole pays its coins while the day's four last.
        private static void GetDole(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            bool paid;
            lock (p)
            {
                paid = p.DolesTaken < State.Doles;
                if (paid) p.DolesTaken++;
                s.Send(MsgType.ACCOUNTALMSRESPONE, new AccountALMSRespone { alms = p.DolesTaken, money = paid ? State.DoleCoins : 0 });
            }
            if (paid)
            {
                s.Account.Coin += State.DoleCoins;
                SendCurrency(s);
            }
        }

        // The treasure seas' chests, the first shown first.
        private static void TreasureTitles(Session s, byte[] data)
        {
            protoQueryTreasureChestTitleRespone rsp = new protoQueryTreasureChestTitleRespone();
            foreach (TreasureChest c in State.TreasureChests)
                rsp.title_list.Add(new TreasureChestTitleInfo { lottery_id = c.Id, is_default = c == State.TreasureChests[0] ? 1u : 0u, title = c.Title });
            s.Send(MsgType.QUERY_TREASURE_CHEST_TITLE_RESPONE, rsp);
        }

        private static uint DrawsLeft(ActivityPlayer p, TreasureChest c)
        {
            uint drawn;
            p.ChestDraws.TryGetValue(c.Id, out drawn);
            return c.Draws - drawn;
        }

        // A chest's draws left today, its rewards and its cost in coins (cost type 2); no VIP,
        // level or recharge limit.
        private static void TreasureChestInfo(Session s, byte[] data)
        {
            protoQueryTreasureChestInfoRequest req = Read<protoQueryTreasureChestInfoRequest>(data);
            TreasureChest c = Array.Find(State.TreasureChests, x => x.Id == req.lottery_id);
            protoQueryTreasureChestInfoResponse rsp = new protoQueryTreasureChestInfoResponse { lottery_id = req.lottery_id };
            if (c != null)
            {
                ActivityPlayer p = s.State.Activity(s.Account);
                lock (p) rsp.leftTimes = DrawsLeft(p, c);
                rsp.vecRewardInfo.AddRange(c.Rewards);
                rsp.constInfo.Add(new TreasureChestCostInfo { costType = 2, cost = c.Cost });
            }
            s.Send(MsgType.QUERY_TREASURE_CHEST_INFO_RESPONSE, rsp);
        }

        // A draw takes the chest's cost and pays its rewards in turn; without draws left or coins
        // it answers the code's LimitLeftTime or LimitCoin.
        private static void TreasureDraw(Session s, byte[] data)
        {
            protoTreasureChestLotteryRequest req = Read<protoTreasureChestLotteryRequest>(data);
            TreasureChest c = Array.Find(State.TreasureChests, x => x.Id == req.lottery_id);
            protoTreasureChestLotteryResponse rsp = new protoTreasureChestLotteryResponse { error_code = 180312005 };
            if (c != null)
            {
                ActivityPlayer p = s.State.Activity(s.Account);
                lock (p)
                    if (DrawsLeft(p, c) == 0) rsp.error_code = 180308002;
                    else if (s.Account.Coin < c.Cost) rsp.error_code = 150114;
                    else
                    {
                        rsp.rewardid = c.Rewards[(c.Draws - DrawsLeft(p, c)) % c.Rewards.Length];
                        p.ChestDraws[c.Id] = c.Draws - DrawsLeft(p, c) + 1;
                        s.Account.Coin -= c.Cost;
                        rsp.error_code = 0;
                    }
            }
            s.Send(MsgType.TREASURE_CHEST_LOTTERY_RESPONSE, rsp);
            if (rsp.error_code == 0) Pay(s, rsp.rewardid);
        }

        // The happy wealth grid: the player's points, what a cell, the rest and a reset cost, the
        // cells opened with their prizes (status 1) and the three biggest prizes to win.
        private static void TreasureDetail(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoTreasureDetailResponse rsp = new protoTreasureDetailResponse { nTreasureId = State.WealthId, nCostScore = State.WealthCellScore, nResetScore = State.WealthResetScore, szIconUrl = "", szUrl = "" };
            lock (p)
            {
                rsp.nScore = p.WealthScore;
                rsp.nOpenAllScore = (State.WealthCells - (uint)p.WealthOpened.Count) * State.WealthCellScore;
                foreach (uint i in p.WealthOpened)
                    rsp.vecChestList.Add(new FishStructs.ChestItem { nIndex = i, nId = i % 5 + 1, nStatus = 1, nNumber = State.WealthPrizes[i % 5] });
            }
            for (uint i = 0; i < 3; i++)
                rsp.vecPreChestList.Add(new FishStructs.ChestItem { nIndex = i, nId = 5 - i, nStatus = 0, nNumber = State.WealthPrizes[4 - i] });
            s.Send(MsgType.TREASURE_DETAIL_RESPONSE, rsp);
        }

        // Opens one cell (type 1) or all the rest (any other type) for their points and pays their
        // prizes, each told on the bulletin; too few points answer 17101200, an open cell 17101204.
        private static void TreasureOpen(Session s, byte[] data)
        {
            protoTreasureOpenRequest req = Read<protoTreasureOpenRequest>(data);
            ActivityPlayer p = s.State.Activity(s.Account);
            protoTreasureOpenResponse rsp = new protoTreasureOpenResponse { nTreasureId = req.nTreasureId, nOpenType = req.nOpenType, nIndex = req.nIndex };
            long paid = 0;
            lock (p)
            {
                List<uint> cells = new List<uint>();
                for (uint i = 0; i < State.WealthCells; i++)
                    if (!p.WealthOpened.Contains(i) && (req.nOpenType != 1 || i == req.nIndex)) cells.Add(i);
                if (cells.Count == 0) rsp.nResult = 17101204;
                else if (p.WealthScore < cells.Count * State.WealthCellScore) rsp.nResult = 17101200;
                else
                {
                    p.WealthScore -= (uint)cells.Count * State.WealthCellScore;
                    foreach (uint i in cells)
                    {
                        p.WealthOpened.Add(i);
                        paid += State.WealthPrizes[i % 5];
                        rsp.vecChestList.Add(new FishStructs.ChestItem { nIndex = i, nId = i % 5 + 1, nStatus = 1, nNumber = State.WealthPrizes[i % 5] });
                        lock (s.State.WealthNotices)
                            s.State.WealthNotices.Add(new object[] { (uint)s.State.WealthNotices.Count + 1, (uint)DateTimeOffset.Now.ToUnixTimeSeconds(), s.Account.Nick, "opened a chest of " + State.WealthPrizes[i % 5] + " coins" });
                    }
                    s.Account.Coin += paid;
                }
            }
            s.Send(MsgType.TREASURE_OPEN_RESPONSE, rsp);
            if (paid > 0)
            {
                Console.WriteLine("uin " + s.Account.Uin + " opened " + rsp.vecChestList.Count + " happy wealth chests: " + paid + " coins, now " + s.Account.Coin);
                SendCurrency(s);
            }
        }

        // A reset closes every cell again for its points (17101200 without them).
        private static void TreasureReset(Session s, byte[] data)
        {
            protoTreasureResetRequest req = Read<protoTreasureResetRequest>(data);
            ActivityPlayer p = s.State.Activity(s.Account);
            protoTreasureResetResponse rsp = new protoTreasureResetResponse { nTreasureId = req.nTreasureId };
            lock (p)
                if (p.WealthScore < State.WealthResetScore) rsp.nResult = 17101200;
                else
                {
                    p.WealthScore -= State.WealthResetScore;
                    p.WealthOpened.Clear();
                }
            s.Send(MsgType.TREASURE_RESET_RESPONSE, rsp);
        }

        // The bulletin: the latest ten openings from the top (index 0), else those after the index.
        private static void TreasureNotices(Session s, byte[] data)
        {
            protoTreasureNoticeRequest req = Read<protoTreasureNoticeRequest>(data);
            protoTreasureNoticeResponse rsp = new protoTreasureNoticeResponse { nTreasureId = (int)req.nTreasureId };
            lock (s.State.WealthNotices)
            {
                int from = req.nLastIndex == 0 ? Math.Max(0, s.State.WealthNotices.Count - 10) : (int)Math.Min(req.nLastIndex, (uint)s.State.WealthNotices.Count);
                for (int i = from; i < s.State.WealthNotices.Count; i++)
                {
                    object[] n = s.State.WealthNotices[i];
                    rsp.vecNoticeList.Add(new TreasureNotice { nIndex = (uint)n[0], nTime = (uint)n[1], szAccount = (string)n[2], szContent = (string)n[3] });
                }
            }
            s.Send(MsgType.TREASURE_NOTICE_RESPONSE, rsp);
        }

        // The sign-in wheel: whether today is turned (1) or not (0), the days turned, its prizes
        // and its extra rewards (status 1 once reached).
        private static void WheelInfo(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoSigninInfoResponse rsp = new protoSigninInfoResponse { url = "" };
            lock (p)
            {
                rsp.status = p.LastWheel == p.Day ? 1u : 0u;
                rsp.totalDays = p.WheelDays;
                foreach (uint[] x in State.WheelExtras)
                    rsp.vecExtraRewardInfo.Add(new SigninExtraRewardInfo { day = x[0], rewardId = x[1], status = p.WheelDays >= x[0] ? 1u : 0u });
            }
            rsp.vecRewardInfo.AddRange(State.WheelRewards);
            s.Send(MsgType.SIGNIN_INFO_RESPONSE, rsp);
        }

        // A turn of the wheel (or a tease of the lucky cat, a prize bought), once a day: the day's prize and the extra reward of a day that has
        // one; a second turn answers 180105002.
        private static void LotteryDraw(Session s, byte[] data)
        {
            protoLotteryDrawRequest req = Read<protoLotteryDrawRequest>(data);
            ActivityPlayer p = s.State.Activity(s.Account);
            protoLotteryDrawResponse rsp = new protoLotteryDrawResponse { actiId = req.actiId, reserve2 = "" };
            if (req.actiId == State.LuckyCatActivity)
            {
                TeaseLuckyCat(s, p, rsp);
                return;
            }
            if (req.actiId == State.PrizeDrawActivity)
            {
                BuyPrize(s, p, rsp);
                return;
            }
            lock (p)
                if (req.actiId != State.WheelActivity) rsp.result = 180312005;
                else if (p.LastWheel == p.Day) rsp.result = 180105002;
                else
                {
                    rsp.rewardId = State.WheelRewards[p.WheelDays % State.WheelRewards.Length];
                    p.WheelDays++;
                    p.LastWheel = p.Day;
                    uint[] extra = Array.Find(State.WheelExtras, x => x[0] == p.WheelDays);
                    if (extra != null) rsp.rewardIdEx = extra[1];
                }
            s.Send(MsgType.LOTTERY_DRAW_RESPONSE, rsp);
            if (rsp.result == 0)
            {
                Pay(s, rsp.rewardId);
                if (rsp.rewardIdEx != 0) Pay(s, rsp.rewardIdEx);
            }
        }

        // The seven days from the player's first look: day n pays reward 3600+n for logging in
        // (type 0) and 3610+n after a recharge of 6n (type 1); each day's rewards are taken on
        // that day only. Nothing is recharged here (recharge answers unpaid).
        private static uint SevenDay(ActivityPlayer p)
        {
            if (p.SevenDaysFrom == DateTime.MinValue) p.SevenDaysFrom = p.Day;
            return (uint)(p.Day - p.SevenDaysFrom).TotalDays + 1;
        }

        private static void SevenDays(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoNewbeeLoginInfoResponse rsp = new protoNewbeeLoginInfoResponse { url = "", currentDayRecharge = 0,
                leftTime = (uint)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds };
            lock (p)
            {
                rsp.currentDay = SevenDay(p);
                for (uint d = 1; d <= 7; d++)
                    rsp.vecDailyInfo.Add(new NewbeeLoginInfo { day = d, rewardId1 = 3600 + d, rewardId2 = 3610 + d, rechargeNum = 6 * d,
                        status1 = p.SevenDaysTaken.Contains(d * 10) ? 2u : d == rsp.currentDay ? 1u : 0u,
                        status2 = p.SevenDaysTaken.Contains(d * 10 + 1) ? 2u : 0u });
            }
            s.Send(MsgType.NEWBEE_LOGIN_INFO_RESPONSE, rsp);
        }

        private static void SevenDaysReward(Session s, byte[] data)
        {
            protoReceiveNewbeeRewardRequest req = Read<protoReceiveNewbeeRewardRequest>(data);
            ActivityPlayer p = s.State.Activity(s.Account);
            uint day, result = 1;
            lock (p)
            {
                day = SevenDay(p);
                if (day <= 7 && req.type == 0 && p.SevenDaysTaken.Add(day * 10)) result = 0;
            }
            s.Send(MsgType.RECEIVE_NEWBEE_REWARD_RESPONSE, new protoReceiveNewbeeRewardResponse { result = result });
            if (result == 0) Pay(s, 3600 + day);
        }

        // The lucky cat: its cost in coins (type 2), the recharge offered without them, the teases
        // left today and its prizes.
        private static void LuckyCatInfo(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoFortuneCatInfoResponse rsp = new protoFortuneCatInfoResponse { costType = 2, cost = State.LuckyCatCost, rechargeId = State.LuckyCatRecharge, url = "" };
            lock (p) rsp.leftTimes = State.LuckyCatTeases - p.LuckyCatDraws;
            rsp.vecRewardInfo.AddRange(State.LuckyCatRewards);
            s.Send(MsgType.FORTUNECAT_INFO_RESPONSE, rsp);
        }

        // A tease takes its coins and pays the prizes in turn, and is written in the records; with
        // none left it answers 180103002, without the coins 150114.
        private static void TeaseLuckyCat(Session s, ActivityPlayer p, protoLotteryDrawResponse rsp)
        {
            rsp.nextCostType = 2;
            rsp.nextCost = State.LuckyCatCost;
            rsp.rechargeId = State.LuckyCatRecharge;
            lock (p)
                if (p.LuckyCatDraws >= State.LuckyCatTeases) rsp.result = 180103002;
                else if (s.Account.Coin < State.LuckyCatCost) rsp.result = 150114;
                else
                {
                    rsp.rewardId = State.LuckyCatRewards[p.LuckyCatDraws % State.LuckyCatRewards.Length];
                    p.LuckyCatDraws++;
                    s.Account.Coin -= State.LuckyCatCost;
                }
            if (rsp.result == 0)
                lock (s.State.LuckyCatRecords) s.State.LuckyCatRecords.Insert(0, s.Account.Nick + " won " + State.RewardCoins[rsp.rewardId] + " coins");
            s.Send(MsgType.LOTTERY_DRAW_RESPONSE, rsp);
            if (rsp.result == 0) Pay(s, rsp.rewardId);
        }

        private static void LuckyCatRecords(Session s, byte[] data)
        {
            protoWinLotteryInfoResponse rsp = new protoWinLotteryInfoResponse();
            lock (s.State.LuckyCatRecords) rsp.vecWinLotteryInfo.AddRange(s.State.LuckyCatRecords.GetRange(0, Math.Min(10, s.State.LuckyCatRecords.Count)));
            s.Send(MsgType.WINLOTTERY_INFO_RESPONSE, rsp);
        }

        // The prize draw over seven days from the player's first look: day n's prize (reward
        // 3800+n) is bought on that day for 1000n coins (cost type 2); status 2 to buy, 1 bought,
        // 0 closed.
        private static uint PrizeDay(ActivityPlayer p)
        {
            if (p.PrizeDrawFrom == DateTime.MinValue) p.PrizeDrawFrom = p.Day;
            return (uint)(p.Day - p.PrizeDrawFrom).TotalDays + 1;
        }

        private static void PrizeDrawDays(Session s, byte[] data)
        {
            ActivityPlayer p = s.State.Activity(s.Account);
            protoSevenDaysRechargeInfoResponse rsp = new protoSevenDaysRechargeInfoResponse { url = "", leftTime = (uint)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds };
            lock (p)
            {
                uint today = PrizeDay(p);
                for (uint d = 1; d <= 7; d++)
                    rsp.vecDailyInfo.Add(new SevenDaysRechargeInfo { day = d, costType = 2, cost = 1000 * d, url = "", rechargeId = 0,
                        status = p.PrizesBought.Contains(d) ? 1u : d == today ? 2u : 0u });
            }
            s.Send(MsgType.SEVENDAYS_RECHARGE_INFO_RESPONSE, rsp);
        }

        // Buys the day's prize once for its coins: 180104015 once bought or out of the seven days,
        // 150114 without the coins.
        private static void BuyPrize(Session s, ActivityPlayer p, protoLotteryDrawResponse rsp)
        {
            uint cost = 0;
            lock (p)
            {
                uint day = PrizeDay(p);
                cost = 1000 * day;
                if (day > 7 || p.PrizesBought.Contains(day)) rsp.result = 180104015;
                else if (s.Account.Coin < cost) rsp.result = 150114;
                else
                {
                    p.PrizesBought.Add(day);
                    s.Account.Coin -= cost;
                    rsp.rewardId = 3800 + day;
                }
            }
            s.Send(MsgType.LOTTERY_DRAW_RESPONSE, rsp);
            if (rsp.result == 0) Pay(s, rsp.rewardId);
        }
    }
}
