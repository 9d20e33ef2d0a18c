// Stand-in server: the mall, recharge and packages (the goods lists over HTTP, orders that stay unpaid).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The goods of one list type, with a checksum of the list (the client keeps it with its copy).
        public static string RechargeItemList(State state, NameValueCollection query)
        {
            int type;
            int.TryParse(query["item_type"], out type);
            StringBuilder items = new StringBuilder();
            foreach (MallGoods g in state.Goods)
            {
                if (g.Type != type) continue;
                if (items.Length > 0) items.Append(',');
                items.AppendFormat("{{\"type\":{0},\"recharge_id\":{1},\"name\":\"{2}\",\"pos\":{3},\"icon\":\"\",\"label\":{4},\"rmb\":{5},\"money\":{5},\"gift_extra\":\"{6}\",\"discount\":\"0\",\"buy_num\":{8},\"bought_num\":0,\"item_typeid\":{7}}}",
                    g.Type, g.Id, g.Name, g.Pos, g.Label, g.Rmb, g.GiftExtra, g.ItemTypeId, g.BuyNum);
            }
            string md5 = Md5(items.ToString());
            return "{\"md5\":\"" + md5 + "\",\"discount\":\"" + state.NoviceDiscount + "\",\"itemlist\":[" + items + "]}";
        }

        // The checksum the client keeps with its copy of a list.
        private static string Md5(string list)
        {
            return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(list))).ToLowerInvariant();
        }

        // An order for goods of the list, for the pay channel to take; no channel pays here, so no
        // recharge ever follows it. Unknown goods get the order server's refusal (-105).
        public static string PayOrder(State state, NameValueCollection query)
        {
            int id;
            uint uin;
            int.TryParse(query["rechargeid"], out id);
            uint.TryParse(query["uin"], out uin);
            if (state.FindByUin(uin) == null || Array.Find(state.Goods, g => g.Id == id) == null) return "{\"Result\":\"-105\"}";
            return "{\"Result\":\"0\",\"orderid\":\"" + state.NewOrder(uin) + "\",\"Wareid\":\"" + id + "\"}";
        }

        // One diamond buys 10000 coins (the window's own rate); 1 when the player has too few.
        private static void DiamondToGold(Session s, byte[] data)
        {
            protoReqDiamondExCoin req = Read<protoReqDiamondExCoin>(data);
            uint result = 1;
            if (req.diamond > 0 && s.State.TakeDiamonds(s.Account, req.diamond))
            {
                lock (s.Account) s.Account.Coin += req.diamond * 10000L;
                result = 0;
                SendCurrency(s);
            }
            s.Send(MsgType.DIAMOND_EX_COIN_RESPONE, new protoRspDiamondExCoin { result = result, coin = (uint)s.Account.Coin });
        }

        // The packages of the player's own VIP level (none below VIP 1) and those of the level above.
        private static void VipPackage(Session s, byte[] data)
        {
            QueryDiscountGiftExRespone rsp = new QueryDiscountGiftExRespone { activity = 0 };
            foreach (uint[] p in s.State.VipPackages)
            {
                DiscountGift gift = new DiscountGift { recharge_id = p[1], price = p[2], num = p[3], reward = "2:" + p[4], addreward = p[5], pos = p[6] };
                if (p[0] == s.Account.Vip) rsp.gift_list.Add(gift);
                else if (p[0] == s.Account.Vip + 1) rsp.gift_next.Add(gift);
            }
            s.Send(MsgType.QUERY_DISCOUNTGIFTEX_RESPONE, rsp);
        }

        private static void MonthCardInfo(Session s, byte[] data)
        {
            protoUserMonthCardResponse rsp = new protoUserMonthCardResponse { leftDay = State.MonthCardDays };
            lock (s.State.MonthCardTaken) rsp.isReceive = s.State.MonthCardTaken.Contains(s.Account.Uin) ? 1 : 0;
            foreach (uint[] r in s.State.MonthCardRewards) rsp.infoList.Add(new MonthCardRewardInfo { type = r[0], num = r[1] });
            s.Send(MsgType.USER_MONTH_CARD_RESPONSE, rsp);
        }

        // Today's coins of the month card, once (1 when already taken).
        private static void MonthCardReward(Session s, byte[] data)
        {
            bool first;
            lock (s.State.MonthCardTaken) first = s.State.MonthCardTaken.Add(s.Account.Uin);
            if (first)
            {
                lock (s.Account) s.Account.Coin += s.State.MonthCardRewards[0][1];
                SendCurrency(s);
            }
            s.Send(MsgType.RECEIVE_MONTH_CARD_REWARD_RESPONSE, new protoReceiveMonthCardRewardResponse { result = first ? 0 : 1 });
        }

        public static string ShopNotice(State state)
        {
            return "{\"code\":\"0\",\"notice\":\"" + state.ShopNotice + "\"}";
        }

        // The mystery shop's goods of one label, on sale now (status 0), with the server's clock.
        public static string ShopList(State state, NameValueCollection query)
        {
            StringBuilder items = new StringBuilder();
            foreach (string[] g in state.ShopGoods)
            {
                if (g[3] != query["label"]) continue;
                if (items.Length > 0) items.Append(',');
                items.AppendFormat("{{\"itemid\":\"{0}\",\"itemname\":\"{1}\",\"itemtype\":{2},\"label\":{3},\"price\":\"{4}\",\"discount\":\"\",\"amount\":{5},\"status\":0,\"postion\":{6},\"url\":\"\",\"desc\":\"{7}\",\"point\":0,\"costrmb\":0,\"rechargeid\":0}}",
                    g[0], g[1], g[2], g[3], g[4], g[5], items.Length, g[6]);
            }
            string md5 = Md5(items.ToString());
            return "{\"code\":\"0\",\"svrTime\":\"" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + "\",\"md5\":\"" + md5 + "\",\"shoplist\":[" + items + "]}";
        }

        public static string ShopItemDesc(State state, NameValueCollection query)
        {
            string[] g = Array.Find(state.ShopGoods, x => x[0] == query["itemId"]);
            if (g == null) return "{\"code\":\"1\",\"msg\":\"No such goods.\"}";
            return "{\"code\":\"0\",\"itemid\":" + g[0] + ",\"itemname\":\"" + g[1] + "\",\"desc\":\"" + g[6] + "\",\"point\":0}";
        }

        private const string TooFewTickets = "{\"code\":\"3\",\"msg\":\"Not enough tickets.\"}";

        // Why an exchange may not go on: the goods are not on sale in that number, or the player
        // has too few tickets for them; null when it may.
        private static string ShopRefusal(State state, NameValueCollection query, out string[] g, out Account a, out int num)
        {
            g = Array.Find(state.ShopGoods, x => x[0] == query["itemId"]);
            uint uin;
            uint.TryParse(query["uin"], out uin);
            a = state.FindByUin(uin);
            int.TryParse(query["num"], out num);
            if (g == null || num <= 0 || num > int.Parse(g[5])) return "{\"code\":\"1\",\"msg\":\"These goods are sold out.\"}";
            if (a == null || state.Tickets(a) < long.Parse(g[4]) * num) return TooFewTickets;
            return null;
        }

        public static string ShopExchangeCheck(State state, NameValueCollection query)
        {
            string[] g;
            Account a;
            int num;
            return ShopRefusal(state, query, out g, out a, out num) ?? "{\"code\":\"0\"}";
        }

        // The exchange: the tickets are taken and the goods given (goods to be sent are told on the
        // console with the address or phone given); the player online hears of its tickets and coins.
        public static string ShopBuy(State state, NameValueCollection query)
        {
            string[] g;
            Account a;
            int num;
            string refusal = ShopRefusal(state, query, out g, out a, out num);
            if (refusal == null && !state.ShopExchange(a, g, num)) refusal = TooFewTickets;
            if (refusal != null) return refusal;
            if (g[2] != "2") Console.WriteLine("goods " + g[1] + " to " + query["consignee"] + ", " + query["postalCode"] + " " + query["address"] + ", " + query["mobile"]);
            TellOnline(state, a, SendCurrency);
            return "{\"code\":\"0\"}";
        }

        // The player's exchanges, newest first, with the tickets each took.
        public static string ShopOrderList(State state, NameValueCollection query)
        {
            uint uin;
            uint.TryParse(query["uin"], out uin);
            StringBuilder orders = new StringBuilder();
            foreach (ShopOrder o in state.ShopOrders(uin).ToArray())
            {
                if (orders.Length > 0) orders.Append(',');
                orders.AppendFormat("{{\"listid\":{0},\"itemname\":\"{1}\",\"status\":\"{2}\",\"begintime\":\"{3}\",\"ticket\":{4},\"rmb\":0,\"rechargeid\":0}}", o.Id, o.Goods, o.Status, o.Time, o.Tickets);
            }
            return "{\"code\":\"0\",\"order\":[" + orders + "]}";
        }

        // The coin exchange's item: its price in tickets (buy currency 3) and the coins one gives.
        private static DictItemInfo ExchangeItemInfo()
        {
            return new DictItemInfo
            {
                itemTypeId = State.ExchangeItem, itemName = State.ExchangeCoins + " coins", itemClass = 0, pngUrl = "", itemDesc = "",
                buyPrice = State.ExchangePrice, buyCurrencyType = 3, sellPrice = State.ExchangeCoins, sellCurrencyType = 2,
                reverse4 = "", reverse5 = "", reverse6 = ""
            };
        }

        // Goods bought with tickets or diamonds: the coin exchange gives its coins for num times
        // its price in tickets, a skill item of a game room is bought for its price in diamonds;
        // too few tickets or diamonds, or other goods, answer 1.
        private static void NewBuyItem(Session s, byte[] data)
        {
            protoBuyItemRequest req = Read<protoBuyItemRequest>(data);
            protoBuyItemResponse rsp = new protoBuyItemResponse { result = 1, item_typeid = req.item_typeid, num = req.num };
            SkillType skill = State.SkillTypeOf(req.item_typeid);
            if (req.item_typeid == State.ExchangeItem && req.num > 0 && s.State.TakeTickets(s.Account, req.num * State.ExchangePrice))
            {
                lock (s.Account) s.Account.Coin += req.num * State.ExchangeCoins;
                rsp.result = 0;
                SendCurrency(s);
                SeatCoins(s);
            }
            else if (skill != null && req.num > 0 && s.State.TakeDiamonds(s.Account, skill.Price * req.num))
            {
                s.State.AddSkills(s.Account, skill.Id, req.num);
                rsp.result = 0;
                SendCurrency(s);
                s.Send(MsgType.PACKAGE_INFO_CHANGE_NOTIFY, new protoPackageInfoChangeNotify { packageList = SkillList(s) });
            }
            s.Send(MsgType.HALL_BUY_ITEM_RESPONSE, rsp);
        }

        // A player seated in a room: the table hears of the seat's new coins.
        private static void SeatCoins(Session s)
        {
            ushort table;
            uint seat;
            Room room = s.State.SeatOf(s.Account.Uin, out table, out seat);
            if (room == null) return;
            foreach (Session x in s.State.TableOf(room, table))
                x.Send(MsgType.PLAYERINFOCHANGERESPONE, new PlayerInfoChangeRespone { uin = s.Account.Uin, bullet = (uint)s.Account.Coin, gunid = s.State.GunOf(s.Account.Uin) });
        }

        // No channel pays real money here, so the real-money tab is refused (0) to every player.
        private static void IPayLimit(Session s, byte[] data)
        {
            s.Send(MsgType.IAPPPAY_LIMIT_RESPONSE, new protoIappPayLimitResp { status = 0 });
        }
    }
}
