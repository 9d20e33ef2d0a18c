// Stand-in server: each account's mails (with the coins, diamonds, tickets and items they bring),
// its backpack items with their counts, and its storehouse coins and password.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class Mail
    {
        public uint Id;
        public string Sender;
        public string Title;
        public string Time;
        public string Content;
        public uint Coin;
        public uint Ticket;
        public uint Money;
        public string Items = "";
        public bool Read;
    }

    // One kind of item: its class as ItemClass numbers it (5 a card, 6 goods sent to an address).
    public class ItemType
    {
        public uint TypeId;
        public string Name;
        public uint Class;
        public string Url;
    }

    // Items of one kind that a player holds, under their own item id.
    public class Item
    {
        public uint Id;
        public ItemType Type;
        public uint Num;
    }

    public partial class State
    {
        public readonly ItemType[] ItemTypes =
        {
            new ItemType { TypeId = 30001, Name = "Phone fare 10", Class = 5, Url = "item/30001.png" },
            new ItemType { TypeId = 30002, Name = "Headphones", Class = 6, Url = "item/30002.png" },
        };

        private readonly Dictionary<uint, List<Mail>> _mails = new Dictionary<uint, List<Mail>>();
        private readonly Dictionary<uint, List<Item>> _items = new Dictionary<uint, List<Item>>();
        private readonly Dictionary<uint, uint> _bankCoins = new Dictionary<uint, uint>();
        private readonly Dictionary<uint, string> _bankPasswords = new Dictionary<uint, string>();
        private uint _nextMailId = 1;
        private uint _nextItemId = 5001;

        public ItemType FindItemType(uint typeId)
        {
            return Array.Find(ItemTypes, t => t.TypeId == typeId);
        }

        // An account's mails: two wait for it when it first looks, a gift of coins and a prize of
        // diamonds and items.
        public List<Mail> Mails(uint uin)
        {
            lock (_lock)
            {
                List<Mail> list;
                if (_mails.TryGetValue(uin, out list)) return list;
                list = new List<Mail>
                {
                    new Mail { Id = _nextMailId++, Sender = "System", Title = "Welcome aboard", Time = "20261214080000",
                        Content = "Welcome to the fishing grounds: here are some coins to start with.", Coin = 10000 },
                    new Mail { Id = _nextMailId++, Sender = "Events", Title = "Prize of the week", Time = "20261214090000",
                        Content = "Your prizes from the weekly race.", Money = 20, Items = "30001:1;30002:1" },
                };
                return _mails[uin] = list;
            }
        }

        // Takes a mail out of the account's mailbox; null when it has no such mail.
        public Mail TakeMail(uint uin, uint mailId)
        {
            lock (_lock)
            {
                List<Mail> list = Mails(uin);
                Mail m = list.Find(x => x.Id == mailId);
                if (m != null) list.Remove(m);
                return m;
            }
        }

        // An account's backpack: one phone fare card and one pair of headphones to begin with.
        public List<Item> Items(uint uin)
        {
            lock (_lock)
            {
                List<Item> list;
                if (_items.TryGetValue(uin, out list)) return list;
                list = new List<Item>();
                foreach (ItemType t in ItemTypes) list.Add(new Item { Id = _nextItemId++, Type = t, Num = 1 });
                return _items[uin] = list;
            }
        }

        // Adds items of one kind to the account's backpack: to the ones it holds, or as new ones.
        public void AddItems(uint uin, ItemType type, uint num)
        {
            lock (_lock)
            {
                List<Item> list = Items(uin);
                Item item = list.Find(x => x.Type == type);
                if (item != null) item.Num += num;
                else list.Add(new Item { Id = _nextItemId++, Type = type, Num = num });
            }
        }

        // Takes one of the account's items by its id; false when it holds none.
        public bool UseItem(uint uin, uint itemId)
        {
            lock (_lock)
            {
                List<Item> list = Items(uin);
                Item item = list.Find(x => x.Id == itemId);
                if (item == null || item.Num == 0) return false;
                if (--item.Num == 0) list.Remove(item);
                return true;
            }
        }

        public uint BankCoin(uint uin)
        {
            lock (_lock)
            {
                uint coin;
                return _bankCoins.TryGetValue(uin, out coin) ? coin : 0;
            }
        }

        public void SetBankCoin(uint uin, uint coin)
        {
            lock (_lock) _bankCoins[uin] = coin;
        }

        // The second password that the storehouse and giving torpedoes ask for, until the player
        // changes it.
        public const string StartBankPassword = "123456";

        public string BankPassword(uint uin)
        {
            lock (_lock)
            {
                string password;
                return _bankPasswords.TryGetValue(uin, out password) ? password : StartBankPassword;
            }
        }

        public void SetBankPassword(uint uin, string password)
        {
            lock (_lock) _bankPasswords[uin] = password;
        }
    }
}
