// Stand-in server: the players online in the hall or a room, and the broadcasts sent to them.
using System;
using System.Collections.Generic;
using System.IO;
using FishStructs;

namespace GameServer
{
    public partial class State
    {
        private readonly List<Session> _online = new List<Session>();

        public void GoOnline(Session s)
        {
            lock (_online) if (!_online.Contains(s)) _online.Add(s);
        }

        public void GoOffline(Session s)
        {
            lock (_online) _online.Remove(s);
        }

        public List<Account> Accounts()
        {
            lock (_lock) return new List<Account>(_accounts.Values);
        }

        // A broadcast to every player online: 0 a trumpet message, 4 a system message, 5 a VIP
        // room's (as the client's RecvSystemBroadcastRespone reads the types). Tells how many
        // players it reached.
        public int Broadcast(uint type, string text)
        {
            List<Session> online;
            lock (_online) online = new List<Session>(_online);
            int reached = 0;
            foreach (Session s in online)
            {
                // A connection that has just ended is left out.
                try { s.Send(MsgType.SYSTEMBROADCASTRESPONE, new SystemBroadcastRespone { type = type, data = text }); reached++; }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
            return reached;
        }

        // Seconds a player waits after a trumpet message before sending another.
        public const uint TrumpetCoolDown = 30;
        // The texts the client shows for a refused trumpet message: the cool-down, with the seconds
        // left, and a message without a trumpet.
        public const int TrumpetCooling = 126001, TrumpetRefused = 160015;

        // A player's trumpet message: refused (the text's id) while its cool-down runs, with the
        // seconds left, or when it holds no trumpet; else one trumpet is taken and 0 returned, with
        // the cool-down begun.
        public int UseTrumpet(Account a, out uint cd)
        {
            lock (_lock)
            {
                double left = (a.TrumpetSent.AddSeconds(TrumpetCoolDown) - DateTime.Now).TotalSeconds;
                cd = left > 0 ? (uint)Math.Ceiling(left) : TrumpetCoolDown;
                if (left > 0) return TrumpetCooling;
                if (a.Trumpet == 0) return TrumpetRefused;
                a.Trumpet--;
                a.TrumpetSent = DateTime.Now;
                return 0;
            }
        }
    }
}
