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
        public long Diamond = 20;   // every player starts with a few diamonds for the mall
        public uint Vip;
        // Trumpets, the items a message to every player takes one of, and when the last was sent.
        public uint Trumpet = 3;
        public DateTime TrumpetSent;
        public uint Recharged;      // yuan paid so far, within its VIP level's band of the VIP table
        // Red points by type and id, as RedDotManager reads them: 1 shows the dot, 0 clears it (the
        // mail's comes from the mailbox).
        public readonly Dictionary<(uint Type, uint Id), uint> RedPoints = new Dictionary<(uint Type, uint Id), uint>
        {
            { (3, 102), 1 },
        };
    }

    public partial class State
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, string> _codes = new Dictionary<string, string>();
        private readonly Random _random = new Random();
        private uint _nextUin = 100001;

        // Switch id and flag (1 on, 0 off), as SwitchDefine numbers them: notices (BULLET_SWITCH,
        // also the hall's notice button), the account switch (CHANGE_ACCOUNT) that lets a player
        // leave the hall for the login screen, the top panel's diamonds, coin shop and VIP, the
        // player's level, and the hall's buttons: mall, arena, mystery shop, match, torpedoes,
        // rank, mail, free coins, daily task, auction, treasure seas, message board, daily
        // package, month card, VIP package, novice package, VIP rooms, real name, the backpack's bag
        // and storehouse tabs with the storehouse's save and draw, the mall's coin, diamond,
        // real-money and item tabs (the real-money one shown only when the server's limit allows
        // it), recharge without the real-name step, diamonds to gold, the coin exchange, the rank
        // window's coin board, the multiple rank's boards (their switches 1401 to 1405 and 1001201), the gift key, gold and exchange activities, the sign-in (its free coin row, the
        // wheel), the seven days, the lucky cat, the prize draw, the game room's skills, the ticket
        // fish, the trumpet. Off: the cornucopia, the top panel's tickets, the real-name notice before
        // entering and the custom head.
        public readonly uint[][] Switches =
        {
            new uint[] { 3000, 1 }, new uint[] { 2400, 1 }, new uint[] { 1900, 1 }, new uint[] { 1200, 1 },
            new uint[] { 1800, 1 }, new uint[] { 2402, 1 }, new uint[] { 1600, 1 }, new uint[] { 1500, 1 },
            new uint[] { 175000, 1 }, new uint[] { 1506501, 1 }, new uint[] { 1400, 1 }, new uint[] { 2100, 1 },
            new uint[] { 3700, 1 }, new uint[] { 3200, 1 }, new uint[] { 1104, 1 }, new uint[] { 1506300, 1 },
            new uint[] { 1506400, 1 }, new uint[] { 1506503, 1 }, new uint[] { 1504800, 1 }, new uint[] { 3300, 1 },
            new uint[] { 1506504, 1 }, new uint[] { 18000, 1 }, new uint[] { 3500, 1 }, new uint[] { 2000, 1 },
            new uint[] { 4000, 1 }, new uint[] { 1506506, 1 }, new uint[] { 1506507, 1 }, new uint[] { 1201, 1 },
            new uint[] { 1202, 1 }, new uint[] { 1207, 1 }, new uint[] { 1208, 1 }, new uint[] { 3501, 1 }, new uint[] { 1209, 1 }, new uint[] { 3600, 1 },
            new uint[] { 1401, 1 }, new uint[] { 1402, 1 }, new uint[] { 1403, 1 }, new uint[] { 1404, 1 }, new uint[] { 1405, 1 }, new uint[] { 1001201, 1 },
            new uint[] { 1103, 1 }, new uint[] { 1112, 1 }, new uint[] { 3100, 1 }, new uint[] { 1105, 1 },
            new uint[] { 1107, 1 }, new uint[] { 1106, 1 }, new uint[] { 1108, 1 }, new uint[] { 1506500, 1 }, new uint[] { 2600, 1 }, new uint[] { 1101, 1 },
            new uint[] { 1505100, 1 },
            new uint[] { 1001106, 0 }, new uint[] { 1300, 0 }, new uint[] { 3503, 0 }, new uint[] { 4200, 0 },
        };

        // Turns a switch of the list on ("1") or off ("0"): false for one the list lacks or another flag.
        public bool SetSwitch(string id, string flag)
        {
            uint[] sw = Array.Find(Switches, x => x[0].ToString() == id);
            if (sw == null || (flag != "0" && flag != "1")) return false;
            sw[1] = uint.Parse(flag);
            return true;
        }

        public readonly string[][] Notices = { new[] { "1", "Welcome", "The stand-in server is up.", "2026-12-14" } };

        public State()
        {
            Account one = AddAccount("player1", "pass1", "Player One", 50000);
            one.Mobile = "13800000001";
            one.Diamond = 120;
            one.Vip = 3;
            one.Recharged = 150;
            Account two = AddAccount("player2", "pass2", "Player Two", 80000);
            two.Mobile = "13800000002";
            two.Diamond = 300;
            two.Vip = 5;
            two.Recharged = 1000;
            AddAccount("player3", "pass3", "Player Three", 15).Mobile = "13800000003";
            MallAccounts();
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

        public Account FindByUin(uint uin)
        {
            lock (_lock)
            {
                foreach (Account a in _accounts.Values)
                    if (a.Uin == uin) return a;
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
