// Stand-in server: ranks and competitions (the rank window's boards, the multiple rank, the arena,
// matches and the points race), answered from the state.
using System;
using System.Collections.Generic;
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
    }
}
