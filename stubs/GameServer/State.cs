// Stand-in server: the in-memory state (accounts and their wealth, verify codes, switches, notices).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class Account
    {
        public uint Uin;
        public string Name;
        public string Password;
        public string Nick;
        public string Mobile = "";
        public string Device = "";
        public long Coin;
        public long Diamond;
    }

    public partial class State
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, string> _codes = new Dictionary<string, string>();
        private readonly Random _random = new Random();
        private uint _nextUin = 100001;

        // Switch id and flag, as SwitchDefine numbers them: notices shown on the update screen, and
        // the account switch (CHANGE_ACCOUNT) that lets a player leave the hall for the login screen,
        // the game room's skills (FISHING_SKILLS) and torpedoes (TORPEDO), the player's level (USER_LEVEL).
        public readonly uint[][] Switches = { new uint[] { 3000, 1 }, new uint[] { 2400, 1 }, new uint[] { 1506500, 1 }, new uint[] { 1506501, 1 }, new uint[] { 2402, 1 } };

        public readonly string[][] Notices = { new[] { "1", "Welcome", "The stand-in server is up.", "2026-12-14" } };

        public State()
        {
            AddAccount("player1", "pass1", "Player One", 50000).Mobile = "13800000001";
            AddAccount("player2", "pass2", "Player Two", 80000).Mobile = "13800000002";
            AddAccount("player3", "pass3", "Player Three", 15).Mobile = "13800000003";
        }

        public Account AddAccount(string name, string password, string nick, long coin)
        {
            lock (_lock)
            {
                if (Find(name) != null) return null;
                Account a = new Account { Uin = _nextUin++, Name = name, Password = password, Nick = nick, Coin = coin };
                _accounts[name] = a;
                return a;
            }
        }

        // An account by its name or by the mobile number bound to it.
        public Account Find(string name)
        {
            lock (_lock)
            {
                Account a;
                if (_accounts.TryGetValue(name ?? "", out a)) return a;
                foreach (Account x in _accounts.Values)
                    if (x.Mobile.Length > 0 && x.Mobile == name) return x;
                return null;
            }
        }

        // The guest account of a device, made on its first login.
        public Account Guest(string device)
        {
            lock (_lock)
            {
                foreach (Account x in _accounts.Values)
                    if (x.Device == device && x.Name.StartsWith("guest:")) return x;
                Account a = AddAccount("guest:" + device, "", "Guest" + _nextUin, 10000);
                a.Device = device;
                return a;
            }
        }

        // A new six-digit verify code for a phone number (and what it is for); kept until it is used.
        public string NewCode(string purpose, string phone)
        {
            lock (_lock)
            {
                string code = _random.Next(100000, 1000000).ToString();
                _codes[purpose + ":" + phone] = code;
                Console.WriteLine("verify code for " + purpose + " " + phone + ": " + code);
                return code;
            }
        }

        // True, and the code is used up, when it is the one last made for this phone and purpose.
        public bool UseCode(string purpose, string phone, string code)
        {
            lock (_lock)
            {
                string kept;
                if (!_codes.TryGetValue(purpose + ":" + phone, out kept) || kept != code) return false;
                _codes.Remove(purpose + ":" + phone);
                return true;
            }
        }
    }
}
