// Stand-in server: the setting area's state: the customer service's contacts and hours, and the
// message board's messages, newest first, with the day's free messages each player has posted.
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

        // A player's messages are free up to a day's number, then each costs diamonds (as the
        // board's dictionary entry 1018 tells); the messages each player posted, with their day.
        public const uint FreeMessages = 3, MessageCost = 10;
        private readonly Dictionary<uint, KeyValuePair<DateTime, uint>> _posted = new Dictionary<uint, KeyValuePair<DateTime, uint>>();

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

        public uint FreeMessagesLeft(uint uin)
        {
            lock (_lock)
            {
                KeyValuePair<DateTime, uint> posted;
                if (!_posted.TryGetValue(uin, out posted) || posted.Key != DateTime.Today) return FreeMessages;
                return FreeMessages - Math.Min(posted.Value, FreeMessages);
            }
        }

        // A player's message, free while the day's free messages last, then for its cost; false
        // when the player has too few diamonds for it.
        public bool PublishPaid(Account a, string nick, string face, string content)
        {
            lock (_lock)
            {
                uint left = FreeMessagesLeft(a.Uin);
                if (left == 0 && !TakeDiamonds(a, MessageCost)) return false;
                _posted[a.Uin] = new KeyValuePair<DateTime, uint>(DateTime.Today, FreeMessages - left + 1);
                Publish(a.Uin, nick, face, content);
                return true;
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
