// Stand-in server: the mall's state (the goods on sale, the orders made).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GameServer
{
    public class MallGoods
    {
        public int Type;        // VipRechargeType: 90 coins, 91 diamonds, 92 items, 9 novice, 10 daily, 1000 mystery shop
        public int Id;
        public string Name;
        public int Rmb;
        public int Pos;
        public int Label;       // 2 recommended, 3 hot
        public string GiftExtra = "";
        public int ItemTypeId;
        public int BuyNum;      // times one player may buy it, 0 for no limit
    }

    // A mystery shop exchange: its number, the goods, its status as the client's OrderStatus
    // numbers it (0 being handled, 2 done), when it was made and the tickets it took.
    public class ShopOrder
    {
        public uint Id;
        public string Goods;
        public int Status;
        public string Time;
        public long Tickets;
    }

    public partial class State
    {
        // What the mall sells for money, by list type; "W" in a name is the client's ten-thousand.
        public readonly MallGoods[] Goods =
        {
            new MallGoods { Type = 90, Id = 9001, Name = "6W coins", Rmb = 6, Pos = 1, Label = 2, GiftExtra = "2:60000" },
            new MallGoods { Type = 90, Id = 9002, Name = "30W coins", Rmb = 30, Pos = 2, Label = 3, GiftExtra = "2:300000;2:30000" },
            new MallGoods { Type = 91, Id = 9101, Name = "60 diamonds", Rmb = 6, Pos = 1, GiftExtra = "1:60" },
            new MallGoods { Type = 91, Id = 9102, Name = "300 diamonds", Rmb = 30, Pos = 2, GiftExtra = "1:300;1:30" },
            new MallGoods { Type = 92, Id = 9201, Name = "Lock", Rmb = 2, Pos = 1, GiftExtra = "5:1001|1", ItemTypeId = 1001 },
            new MallGoods { Type = 10, Id = 1001, Name = "Morning package", Rmb = 6, Pos = 1, GiftExtra = "2:80000;1:5", BuyNum = 1 },
            new MallGoods { Type = 10, Id = 1002, Name = "Evening package", Rmb = 12, Pos = 2, GiftExtra = "2:160000;1:10;5:1001|2", BuyNum = 3 },
            new MallGoods { Type = 9, Id = 901, Name = "Novice 1", Rmb = 1, Pos = 1, GiftExtra = "2:20000;1:2", BuyNum = 1 },
            new MallGoods { Type = 9, Id = 902, Name = "Novice 6", Rmb = 6, Pos = 2, GiftExtra = "2:120000;1:12", BuyNum = 1 },
            new MallGoods { Type = 9, Id = 903, Name = "Novice 30", Rmb = 30, Pos = 3, GiftExtra = "2:600000;1:60", BuyNum = 1 },
        };

        // The VIP packages of each level of the VIP table (level, recharge id, price, times it may be
        // bought, reward "2:coins", extra coins in it, position).
        public readonly uint[][] VipPackages =
        {
            new uint[] { 1, 3001, 6, 3, 66000, 6000, 1 }, new uint[] { 1, 3002, 30, 1, 360000, 60000, 2 },
            new uint[] { 2, 3011, 6, 3, 72000, 12000, 1 }, new uint[] { 2, 3012, 30, 1, 420000, 120000, 2 },
            new uint[] { 3, 3021, 6, 3, 78000, 18000, 1 }, new uint[] { 3, 3022, 30, 1, 480000, 180000, 2 },
            new uint[] { 4, 3031, 6, 3, 84000, 24000, 1 }, new uint[] { 4, 3032, 30, 1, 540000, 240000, 2 },
            new uint[] { 5, 3041, 6, 3, 90000, 30000, 1 }, new uint[] { 5, 3042, 30, 1, 600000, 300000, 2 },
        };

        // The novice packages' discount against their contents' worth, in percent.
        public string NoviceDiscount = "50";

        // The month card every player holds here (days left) and its daily rewards: coins (type 0)
        // and the sign-in bonus (type 3, in ten-thousandths); the players who took today's reward.
        public const int MonthCardDays = 30;
        public readonly uint[][] MonthCardRewards = { new uint[] { 0, 10000 }, new uint[] { 3, 15000 } };
        // The sign-in's plus in hundredths by VIP level, as the VIP table (tDictVip) gives it.
        public readonly uint[] VipSignInPlus = { 100, 110, 120, 130, 140, 150 };
        public readonly HashSet<uint> MonthCardTaken = new HashSet<uint>();

        // The mystery shop: its notice, and its goods (item id, name, item type (2 coins, as many as
        // the description's number, as the client reads them; 6 a thing sent by post), label 1 normal
        // or 3 hot, price in tickets, amount left, description).
        public string ShopNotice = "New goods every Monday.";
        public readonly string[][] ShopGoods =
        {
            new[] { "2001", "Phone card", "3", "3", "100", "20", "A phone card worth 10 yuan." },
            new[] { "2002", "Lock x5", "5", "3", "20", "50", "Five locks for the cannon." },
            new[] { "2003", "10000 coins", "2", "1", "10", "100", "10000 coins" },
            new[] { "2004", "Fishing rod", "6", "1", "50", "10", "A fishing rod, sent by post." },
        };

        // The coin exchange (the item type ExchangeCoinWindow asks for): its price in tickets and
        // the coins one gives.
        public const uint ExchangeItem = 1000000, ExchangePrice = 10, ExchangeCoins = 1000;

        private int _nextOrder = 1;
        private uint _nextShopOrder = 1;
        private readonly Dictionary<uint, List<ShopOrder>> _shopOrders = new Dictionary<uint, List<ShopOrder>>();

        // player4 has no coins, 25 tickets and has taken today's doles, so the relief in a room
        // offers the coin exchange.
        private void MallAccounts()
        {
            Account four = AddAccount("player4", "pass4", "Player Four", 0);
            four.Mobile = "13800000004";
            _tickets[four.Uin] = 25;
            Activity(four).DolesTaken = Doles;
        }

        // Takes that many tickets when the player holds them.
        public bool TakeTickets(Account a, long n)
        {
            lock (_lock)
            {
                if (Tickets(a) < n) return false;
                _tickets[a.Uin] = Tickets(a) - n;
                return true;
            }
        }

        // Takes that many diamonds when the player holds them.
        public bool TakeDiamonds(Account a, long n)
        {
            lock (a)
            {
                if (a.Diamond < n) return false;
                a.Diamond -= n;
                return true;
            }
        }

        // Exchanges num of the mystery shop's goods for their tickets: takes the tickets and the
        // goods left, pays coins at once (the order done) or leaves other goods to be sent (the
        // order being handled). False when the player is short of the tickets.
        public bool ShopExchange(Account a, string[] goods, int num)
        {
            lock (_lock)
            {
                long tickets = long.Parse(goods[4]) * num;
                if (!TakeTickets(a, tickets)) return false;
                goods[5] = (int.Parse(goods[5]) - num).ToString();
                bool coins = goods[2] == "2";
                if (coins) lock (a) a.Coin += num * long.Parse(Regex.Replace(goods[6], "[^0-9]", ""));
                ShopOrders(a.Uin).Insert(0, new ShopOrder { Id = _nextShopOrder++, Goods = num > 1 ? goods[1] + " x" + num : goods[1], Status = coins ? 2 : 0, Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Tickets = tickets });
                return true;
            }
        }

        // A player's mystery shop exchanges, newest first.
        public List<ShopOrder> ShopOrders(uint uin)
        {
            lock (_lock)
            {
                List<ShopOrder> list;
                if (!_shopOrders.TryGetValue(uin, out list)) _shopOrders[uin] = list = new List<ShopOrder>();
                return list;
            }
        }

        public string NewOrder(uint uin)
        {
            lock (_lock) return uin + "-" + _nextOrder++;
        }
    }
}
