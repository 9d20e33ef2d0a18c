// Stand-in server: the auction's state (the goods on auction with each player's shares, the drawn
// rounds, the delivery addresses).
using System;
using System.Collections.Generic;

namespace GameServer
{
    // One round of a good: its shares are bought with coins until all are sold, then it counts
    // down and a winner is drawn among the shares.
    public class AuctionLot
    {
        public uint Index;
        public uint ItemId;
        public uint Periods;
        public uint TotalShare;
        public uint SingleShare;
        public uint Price;
        public readonly Dictionary<uint, uint> Shares = new Dictionary<uint, uint>();
        public DateTime SoldOut;
        public Account Winner;
        public DateTime Published;

        public uint CurrentShare
        {
            get { uint n = 0; foreach (uint s in Shares.Values) n += s; return n; }
        }

        public uint SharesOf(Account a)
        {
            uint n;
            return a != null && Shares.TryGetValue(a.Uin, out n) ? n : 0;
        }
    }

    public partial class State
    {
        // The seconds a sold-out round counts down before its winner is drawn.
        public const int AuctionCountDown = 5;
        // The currency of every good: coins (CurrencyType.Coin).
        public const uint AuctionCurrency = 2;

        // The results of a share purchase, as the client's AuctionShareResult numbers them.
        public const uint ShareOk = 0, ShareNoEnoughCurrency = 2, ShareSingleLimit = 3, ShareNoEnoughShare = 4, ShareOnPublish = 5, SharePeriodsErr = 6;

        // The goods on auction: item type id, total shares, most shares one player may hold, price of a share.
        private static readonly uint[][] s_AuctionGoods = { new uint[] { 4000003, 10, 6, 1000 }, new uint[] { 4000008, 20, 10, 2000 } };

        private List<AuctionLot> _lots;
        private readonly List<AuctionLot> _drawn = new List<AuctionLot>();
        private readonly Dictionary<uint, string[]> _addresses = new Dictionary<uint, string[]>();

        // The rounds on auction now, after drawing the winners of those whose countdown is over.
        public List<AuctionLot> AuctionLots()
        {
            lock (_lock)
            {
                if (_lots == null)
                {
                    _lots = new List<AuctionLot>();
                    for (int i = 0; i < s_AuctionGoods.Length; i++) _lots.Add(NewRound((uint)i, 1));
                }
                for (int i = 0; i < _lots.Count; i++)
                {
                    AuctionLot lot = _lots[i];
                    if (lot.CurrentShare < lot.TotalShare || CountDown(lot) > 0) continue;
                    Draw(lot);
                    _lots[i] = NewRound(lot.Index, lot.Periods + 1);
                }
                return new List<AuctionLot>(_lots);
            }
        }

        private static AuctionLot NewRound(uint index, uint periods)
        {
            uint[] g = s_AuctionGoods[index];
            return new AuctionLot { Index = index, ItemId = g[0], Periods = periods, TotalShare = g[1], SingleShare = g[2], Price = g[3] };
        }

        // A share of the round wins: the one at a random place among all sold; its holder gets the good.
        private void Draw(AuctionLot lot)
        {
            int place = _random.Next((int)lot.TotalShare);
            foreach (KeyValuePair<uint, uint> s in lot.Shares)
            {
                place -= (int)s.Value;
                if (place >= 0) continue;
                lot.Winner = FindByUin(s.Key);
                break;
            }
            lot.Published = lot.SoldOut.AddSeconds(AuctionCountDown);
            AddTorpedoes(lot.Winner, lot.ItemId, 1);
            _drawn.Add(lot);
        }

        // The seconds left before a sold-out round is drawn (0 while shares are left).
        public int CountDown(AuctionLot lot)
        {
            if (lot.CurrentShare < lot.TotalShare) return 0;
            return Math.Max(0, (int)Math.Ceiling((lot.SoldOut.AddSeconds(AuctionCountDown) - DateTime.UtcNow).TotalSeconds));
        }

        // 0 (ShareOk) when the shares are bought: their price is taken from the account's coins.
        public uint BuyShares(Account a, uint itemId, uint periods, uint count)
        {
            AuctionLot lot = AuctionLots().Find(l => l.ItemId == itemId);
            lock (_lock)
            {
                if (lot == null || lot.Periods != periods) return SharePeriodsErr;
                if (lot.CurrentShare >= lot.TotalShare) return ShareOnPublish;
                if (count == 0 || lot.CurrentShare + count > lot.TotalShare) return ShareNoEnoughShare;
                if (lot.SharesOf(a) + count > lot.SingleShare) return ShareSingleLimit;
                if (a.Coin < (long)lot.Price * count) return ShareNoEnoughCurrency;
                a.Coin -= (long)lot.Price * count;
                lot.Shares[a.Uin] = lot.SharesOf(a) + count;
                if (lot.CurrentShare == lot.TotalShare) lot.SoldOut = DateTime.UtcNow;
                return ShareOk;
            }
        }

        // The drawn rounds, the newest first.
        public List<AuctionLot> DrawnLots()
        {
            AuctionLots();
            lock (_lock)
            {
                List<AuctionLot> list = new List<AuctionLot>(_drawn);
                list.Reverse();
                return list;
            }
        }

        // Phone, post code, address and name that an account gave for delivery.
        public string[] Address(Account a)
        {
            lock (_lock)
            {
                string[] addr;
                return a != null && _addresses.TryGetValue(a.Uin, out addr) ? addr : new[] { "", "", "", "" };
            }
        }

        public void SetAddress(Account a, string[] addr)
        {
            lock (_lock) _addresses[a.Uin] = addr;
        }
    }
}
