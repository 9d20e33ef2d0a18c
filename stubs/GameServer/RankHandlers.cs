// Stand-in server: ranks and competitions (the rank window's boards, the multiple rank, the arena,
// matches and the points race), answered from the state.
using System;
using System.Collections.Generic;
using System.Linq;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The accounts with a score above zero, best first; rank is the asking player's place (0 when not on the board).
        private static List<RankInfo> RankList(Session s, Func<Account, long> score, out uint rank)
        {
            rank = 0;
            List<RankInfo> list = new List<RankInfo>();
            foreach (Account a in s.State.Ranked(score))
            {
                list.Add(new RankInfo { uin = a.Uin, rank = (uint)list.Count + 1, nick = a.Nick, score = (uint)score(a), begin_time = "" });
                if (a.Uin == Uin(s)) rank = (uint)list.Count;
            }
            return list;
        }

        private static void CoinRank(Session s, byte[] data)
        {
            CoinRankRespone rsp = new CoinRankRespone();
            rsp.rank_list = RankList(s, a => a.Coin, out rsp.rank);
            s.Send(MsgType.COIN_RANK_RESPONE, rsp);
        }

        private static void TicketRank(Session s, byte[] data)
        {
            TicketRankRespone rsp = new TicketRankRespone();
            rsp.rank_list = RankList(s, s.State.Tickets, out rsp.rank);
            s.Send(MsgType.TICKET_RANK_RESPONE, rsp);
        }

        private static void RewardRank(Session s, byte[] data)
        {
            protoOARRankRespone rsp = new protoOARRankRespone();
            rsp.rank_list = RankList(s, s.State.Rewards, out rsp.rank);
            s.Send(MsgType.OFFERAREWARD_RANK_RESPONSE, rsp);
        }

        // The reward tiers of a list key (type 1: an arena room or a match); no single reward ids (type 0) are kept here.
        private static void RewardInfo(Session s, byte[] data)
        {
            protoQueryDictRewardRequest req = Read<protoQueryDictRewardRequest>(data);
            protoQueryDictRewardResponse rsp = new protoQueryDictRewardResponse { reqId = req.reqId };
            RewardTier[] tiers;
            if (req.queryType == 1 && s.State.RewardTiers.TryGetValue(req.queryIdList ?? "", out tiers))
                foreach (RewardTier t in tiers)
                    rsp.rewardList.Add(new DictReward { reward_id = t.Id, room_id = uint.Parse(req.queryIdList), rankings = t.From + ";" + t.To, item_sets = "", coin_num = t.Coin });
            s.Send(MsgType.QUERY_REWARDINFO_RESPONE, rsp);
        }

        // The players of a board, best first, as the arena's and the matches' rank rows.
        private static List<NewRankInfoVip> BoardRows(Session s, string board, out int rank)
        {
            List<NewRankInfoVip> rows = new List<NewRankInfoVip>();
            uint place;
            foreach (RankInfo r in RankList(s, a => s.State.Score(board, a), out place))
                rows.Add(new NewRankInfoVip { uin = r.uin, nick = r.nick, score = r.score, rank = (int)r.rank, vip = 0 });
            rank = (int)place;
            return rows;
        }

        // Today's (date_flag 1) or yesterday's (0) rank of an arena room, and whether yesterday's reward was taken.
        private static void ArenaRank(Session s, byte[] data)
        {
            ArenaRankRequestNew req = Read<ArenaRankRequestNew>(data);
            string board = "arena:" + req.room_id + ":" + req.date_flag;
            ArenaRankResponeNew rsp = new ArenaRankResponeNew { date_flag = req.date_flag, score = s.State.Score(board, s.Account) };
            rsp.rank_list = BoardRows(s, board, out rsp.rank);
            rsp.reward_flag = s.State.Taken(board, s.Account) ? 1u : 0u;
            s.Send(MsgType.ARENA_RANK_RESPONE_NEW, rsp);
        }

        // Yesterday's place in an arena room pays its tier's coins once; a place without a tier, or a reward taken before, gets reward id 0.
        private static void ArenaReward(Session s, byte[] data)
        {
            ArenaRewardRequest req = Read<ArenaRewardRequest>(data);
            string board = "arena:" + req.room_id + ":0";
            int rank;
            BoardRows(s, board, out rank);
            RewardTier tier = s.State.Tier(req.room_id.ToString(), rank);
            bool paid = tier != null && s.State.Take(board, s.Account);
            if (paid) s.State.AddCoin(s.Account, tier.Coin);
            s.Send(MsgType.ARENA_REWARD_RESPONE, new ArenaRewardRespone { reward_id = paid ? tier.Id : 0 });
            if (paid) SendCurrency(s);
        }

        private static ChallengeRoomData MatchRow(Session s, Match m)
        {
            uint seconds;
            int status = s.State.MatchStatus(m, s.Account, out seconds);
            return new ChallengeRoomData
            {
                roomId = m.Room, scheduleId = m.Schedule, status = status, cost = m.Cost, costType = 2,
                beginTime = m.Begin.ToString("yyyy-MM-dd HH:mm:ss"), duration = seconds, number = s.State.Entrants(m),
                roomType = m.Type, minNumber = m.Min, maxNumber = m.Max, icon = "", roomName = m.Name
            };
        }

        private static System.Threading.Timer s_MatchWatch;

        // Once a second, each player online is told the change of a match's status (as its own list type).
        private static void WatchMatches(State state)
        {
            lock (typeof(Handlers))
                if (s_MatchWatch == null)
                    s_MatchWatch = new System.Threading.Timer(_ =>
                    {
                        foreach (Session s in state.Online())
                            foreach (Match m in state.MatchesNow())
                            {
                                ChallengeRoomData row = MatchRow(s, m);
                                // A player gone since the list was taken is not told.
                                try { if (state.StatusChanged(s.Account, m, row.status)) SendStatus(s, row, m.Type); }
                                catch (System.IO.IOException) { }
                                catch (ObjectDisposedException) { }
                            }
                    }, null, 1000, 1000);
        }

        private static void SendStatus(Session s, ChallengeRoomData row, uint type)
        {
            s.Send(MsgType.CHALLENGE_STATUS_NOTIFY, new protoChallengeStatusNotify
            {
                roomId = row.roomId, scheduleId = row.scheduleId, status = row.status, beginTime = row.beginTime, duration = row.duration, number = row.number, roomType = type
            });
        }

        // The matches of a type, or (99) the ones the player signed up for.
        private static void MatchList(Session s, byte[] data)
        {
            WatchMatches(s.State);
            protoChallengeListRequest req = Read<protoChallengeListRequest>(data);
            protoChallengeListResponse rsp = new protoChallengeListResponse { roomFlag = req.roomFlag, roomList = new List<ChallengeRoomData>() };
            foreach (Match m in s.State.MatchesOf(req.roomFlag, s.Account))
                rsp.roomList.Add(MatchRow(s, m));
            s.Send(MsgType.CHALLENGE_LIST_RESPONSE, rsp);
        }

        // A sign-up pays the cost; the match's new status then goes to the player's own matches (99).
        private static void MatchSignUp(Session s, byte[] data)
        {
            protoChallengeSignUpRequest req = Read<protoChallengeSignUpRequest>(data);
            Match m = s.State.FindMatch(req.roomId, req.scheduleId);
            int result = m == null ? 3 : s.State.SignUp(m, s.Account);
            s.Send(MsgType.CHALLENGE_SIGNUP_RESPONSE, new protoChallengeSignUpResponse
            {
                result = result, roomId = req.roomId, scheduleId = req.scheduleId, cost = m != null ? m.Cost : 0, costType = 2, number = m != null ? s.State.Entrants(m) : 0
            });
            if (result != 0) return;
            SendCurrency(s);
            SendStatus(s, MatchRow(s, m), 99);
        }

        // A match's rank (the detail of a match played) and its rank while it is played.
        private static void MatchRank(Session s, byte[] data)
        {
            protoChallengeRankRequest req = Read<protoChallengeRankRequest>(data);
            string board = "match:" + req.roomId + ":" + req.scheduleId;
            protoChallengeRankResponse rsp = new protoChallengeRankResponse { roomId = req.roomId, scheduleId = req.scheduleId, score = (uint)s.State.Score(board, s.Account) };
            int rank;
            rsp.vecRank = BoardRows(s, board, out rank);
            rsp.rank = (uint)rank;
            s.Send(MsgType.CHALLENGE_RANK_RESPONSE, rsp);
        }

        private static void MatchDynamicRank(Session s, byte[] data)
        {
            protoChallengeDynamicRankRequest req = Read<protoChallengeDynamicRankRequest>(data);
            string board = "match:" + req.roomId + ":" + req.scheduleId;
            protoChallengeDynamicRankResponse rsp = new protoChallengeDynamicRankResponse { roomId = req.roomId, scheduleId = req.scheduleId, score = (uint)s.State.Score(board, s.Account) };
            int rank;
            rsp.vecRank = BoardRows(s, board, out rank).Take(5).ToList();
            rsp.rank = (uint)rank;
            s.Send(MsgType.CHALLENGE_DYNAMIC_RANK_RESPONSE, rsp);
        }

        private static uint Unix(DateTime t)
        {
            return (uint)new DateTimeOffset(t).ToUnixTimeSeconds();
        }

        // The points race running now (begin 0 when none), its rooms and rewards.
        private static void PointsRaceInfo(Session s, byte[] data)
        {
            int race = s.State.PointsRaceNow();
            protoHallCompeteInfoResponse rsp = new protoHallCompeteInfoResponse
            {
                uin = Uin(s), beginTime = race > 0 ? Unix(s.State.PointsRaceBegins[race - 1]) : 0, svrTime = Unix(DateTime.Now),
                roomId = State.PointsRaceRoom, curRewardRoomId = State.PointsRaceRoom
            };
            rsp.enterRoomIds.AddRange(s.State.PointsRaceRooms);
            rsp.rewardRoomIds.Add(State.PointsRaceRoom);
            s.Send(MsgType.HALL_COMPETE_INFO_RESPONSE, rsp);
        }

        // The rank of the race running now (type 0), or of a race run (type 1; schedule 0 the latest), each
        // row's vip the id of the reward its place wins.
        private static void PointsRaceRank(Session s, byte[] data)
        {
            protoHallCompeteRankRequest req = Read<protoHallCompeteRankRequest>(data);
            int race = req.type == 0 ? s.State.PointsRaceNow() : req.scheduleId > 0 ? (int)req.scheduleId : s.State.PointsRaceBegins.Count(b => b <= DateTime.Now);
            race = Math.Max(1, Math.Min(race, s.State.PointsRaceBegins.Length));
            string board = "points:" + race;
            protoHallCompeteRankResponse rsp = new protoHallCompeteRankResponse
            {
                uin = Uin(s), roomId = State.PointsRaceRoom, scheduleId = (uint)race, score = (ulong)s.State.Score(board, s.Account), type = req.type,
                beginTime = Unix(s.State.PointsRaceBegins[race - 1]), endTime = Unix(s.State.PointsRaceBegins[race - 1] + State.PointsRaceLength)
            };
            int rank;
            rsp.vecRank = BoardRows(s, board, out rank);
            foreach (NewRankInfoVip r in rsp.vecRank)
            {
                RewardTier tier = s.State.Tier(State.PointsRaceRoom.ToString(), r.rank);
                r.vip = tier != null ? tier.Id : 0;
            }
            rsp.rank = (uint)rank;
            s.Send(MsgType.HALL_COMPETE_RANK_RESPONSE, rsp);
        }
    }
}
