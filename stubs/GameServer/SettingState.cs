// Stand-in server: the setting area's state: the customer service's contacts and hours, and the
// message board's messages, newest first.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public partial class State
    {
        public readonly string[] ServiceContacts = { "Phone:400-000-0000", "Mail:service@example.com" };
        public readonly string ServiceHours = "09:00-22:00";

        private readonly List<MsgBoardInfo> _board = new List<MsgBoardInfo>();

        // Messages count from 1; the board starts with 25 of them, more than one page of 20.
        private List<MsgBoardInfo> Board()
        {
            if (_board.Count == 0)
                for (int i = 1; i <= 25; i++)
                    Publish(200000 + (uint)i % 3, "Angler " + i % 3, "", "Message " + i);
            return _board;
        }

        public MsgBoardInfo Publish(uint uin, string nick, string face, string content)
        {
            lock (_lock)
            {
                MsgBoardInfo m = new MsgBoardInfo { id = (uint)_board.Count + 1, uin = uin, nick = nick ?? "", face = face ?? "", vip = 0, content = content, publishTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                _board.Insert(0, m);
                return m;
            }
        }

        // The page of count messages from index on, newest first (empty past the end).
        public List<MsgBoardInfo> BoardPage(uint index, uint count)
        {
            lock (_lock)
            {
                List<MsgBoardInfo> board = Board();
                int from = (int)Math.Min(index, (uint)board.Count);
                return board.GetRange(from, (int)Math.Min(count, (uint)(board.Count - from)));
            }
        }
    }
}
