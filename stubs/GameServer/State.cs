// Stand-in server: the in-memory state (accounts and their wealth, switches, notices).
using System.Collections.Generic;

namespace GameServer
{
    public class Account
    {
        public uint Uin;
        public string Name;
        public string Password;
        public string Nick;
        public long Coin;
        public long Diamond;
    }

    public class State
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private uint _nextUin = 100001;

        // Switch id and flag, as SwitchDefine numbers them: notices shown on the update screen.
        public readonly uint[][] Switches = { new uint[] { 3000, 1 } };

        public readonly string[][] Notices = { new[] { "1", "Welcome", "The stand-in server is up.", "2026-12-14" } };

        public State()
        {
            AddAccount("player1", "pass1", "Player One", 50000);
            AddAccount("player2", "pass2", "Player Two", 80000);
        }

        public Account AddAccount(string name, string password, string nick, long coin)
        {
            lock (_lock)
            {
                if (_accounts.ContainsKey(name)) return null;
                Account a = new Account { Uin = _nextUin++, Name = name, Password = password, Nick = nick, Coin = coin };
                _accounts[name] = a;
                return a;
            }
        }

        public Account Find(string name)
        {
            lock (_lock)
            {
                Account a;
                return _accounts.TryGetValue(name ?? "", out a) ? a : null;
            }
        }
    }
}
