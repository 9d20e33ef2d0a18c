// Stand-in server: the hall's requests (the wealth rank, the red points, the trumpet).
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // A wealth rank ranks the accounts by what its type names (State.Wealth), most first.
        private static void WealthRank(Session s, byte[] data)
        {
            protoWealthRankRequest req = Read<protoWealthRankRequest>(data);
            protoWealthRankResponse rsp = new protoWealthRankResponse { type = (int)req.type };
            foreach (Account a in s.State.Ranked(a => s.State.Wealth(req.type, a)))
                rsp.infoList.Add(new WealthRankInfo { uin = a.Uin, nick = a.Nick, pic = "", wealth = (ulong)s.State.Wealth(req.type, a), vip = a.Vip, signature = "" });
            s.Send(MsgType.WEALTH_RANK_RESPONSE, rsp);
        }

        private static void RedPoints(Session s, byte[] data)
        {
            protoGetRedPointStatusResponse rsp = new protoGetRedPointStatusResponse();
            if (s.Account != null)
            {
                lock (s.Account.RedPoints)
                    foreach (KeyValuePair<(uint Type, uint Id), uint> p in s.Account.RedPoints)
                        rsp.redPointStatus.Add(new RedPointInfo { redPointType = p.Key.Type, redPointId = p.Key.Id, status = p.Value, reserve = "" });
                // The mail's point (type 1, id 100) shows while the account holds a mail not yet read.
                rsp.redPointStatus.Add(new RedPointInfo { redPointType = 1, redPointId = 100, status = s.State.Mails(Uin(s)).Exists(m => !m.Read) ? 1u : 0u, reserve = "" });
            }
            s.Send(MsgType.GET_RED_POINT_STATUS_RESPONSE, rsp);
        }

        // The client sets a red point read (status 0) when the player has seen what it marks.
        private static void SetRedPoint(Session s, byte[] data)
        {
            protoSetRedPointStatusRequest req = Read<protoSetRedPointStatusRequest>(data);
            if (s.Account != null)
                lock (s.Account.RedPoints)
                    s.Account.RedPoints[(req.redPointType, req.redPointId)] = req.status;
            s.Send(MsgType.CLEAR_RED_POINT_STATUS_RESPONSE, new protoSetRedPointStatusResponse { result = s.Account != null ? 0u : 1u });
        }

        // A trumpet message: the sender's trumpets taken (its new count), the answer with the
        // cool-down, then the message after the sender's nick to every player online (type 0).
        private static void SendTrumpet(Session s, byte[] data)
        {
            protoSendBroadcastRequest req = Read<protoSendBroadcastRequest>(data);
            uint cd;
            int result = s.State.UseTrumpet(s.Account, out cd);
            if (result == 0) SendCurrency(s);
            s.Send(MsgType.SEND_BROADCAST_RESPONSE, new protoSendBroadcastResponse { result = result, cd = cd });
            if (result == 0) s.State.Broadcast(0, s.Account.Nick + ": " + req.msg);
        }
    }
}
