// Stand-in server: the mailbox (list, reading a mail, taking what it brings), the backpack (its items,
// a phone fare card used for a phone number, goods sent to an address) and the storehouse.
using System;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        private static void MailList(Session s, byte[] data)
        {
            NewMailListRespone rsp = new NewMailListRespone();
            foreach (Mail m in s.State.Mails(Uin(s)))
                rsp.mail_list.Add(new NewMailInfo { mail_id = m.Id, sender_name = m.Sender, title = m.Title, mail_type = 0, send_time = m.Time });
            s.Send(MsgType.NEW_MAILLIST_RESPONE, rsp);
        }

        // A mail the player does not have reads as empty; one it has is read from now on.
        private static void ReadMail(Session s, byte[] data)
        {
            ReadNewMailRequest req = Read<ReadNewMailRequest>(data);
            Mail m = s.State.Mails(Uin(s)).Find(x => x.Id == req.mail_id) ?? new Mail { Id = req.mail_id, Content = "" };
            m.Read = true;
            s.Send(MsgType.READ_NEWMAIL_RESPONE, new ReadNewMailRespone { mail_id = m.Id, content = m.Content, coin = m.Coin, ticket = m.Ticket, money = m.Money, items = m.Items });
        }

        // Taking a mail removes it: 1 with what it brought added to the player, 0 when it brought
        // nothing, -1 when the player has no such mail.
        private static void MailReward(Session s, byte[] data)
        {
            ReceiveMailRewardRequest req = Read<ReceiveMailRewardRequest>(data);
            Mail m = s.State.TakeMail(Uin(s), req.mail_id);
            ReceiveMailRewardRespone rsp = new ReceiveMailRewardRespone { result = -1, items = "" };
            if (m != null)
            {
                rsp.result = m.Coin != 0 || m.Money != 0 || m.Ticket != 0 || m.Items.Length > 0 ? 1 : 0;
                rsp.coin = m.Coin;
                rsp.ticket = m.Ticket;
                rsp.money = m.Money;
                rsp.items = m.Items;
                s.Account.Coin += m.Coin;
                s.Account.Diamond += m.Money;
                foreach (string entry in m.Items.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] idNum = entry.Split(':');
                    s.State.AddItems(Uin(s), s.State.FindItemType(uint.Parse(idNum[0])), uint.Parse(idNum[1]));
                }
            }
            s.Send(MsgType.RECEIVE_MAIL_REWARD_RESPONE, rsp);
            if (m == null) return;
            if (m.Coin != 0 || m.Money != 0)
                SendCurrency(s);
            if (m.Items.Length > 0) PackageInfo(s, null);
        }

        // The player's items, torpedoes and skill items with their counts.
        private static void PackageInfo(Session s, byte[] data)
        {
            protoPackageInfoResponse rsp = new protoPackageInfoResponse { packageList = TorpedoPackage(s.State, s.Account) };
            if (s.Account != null) rsp.packageList.AddRange(SkillList(s));
            foreach (Item i in s.State.Items(Uin(s)))
                rsp.packageList.Add(new PackageInfo { itemId = i.Id, itemTypeId = i.Type.TypeId, num = i.Num, url = i.Type.Url, itemClass = i.Type.Class, reverse3 = i.Type.Name, reverse4 = "" });
            s.Send(MsgType.PACKAGE_INFO_RESPONSE, rsp);
        }

        // The kinds of item, torpedo and skill asked for that the server knows.
        private static void ItemInfoBatch(Session s, byte[] data)
        {
            protoQueryItemInfoBatchRequest req = Read<protoQueryItemInfoBatchRequest>(data);
            protoQueryItemInfoBatchResponse rsp = new protoQueryItemInfoBatchResponse();
            foreach (uint id in req.vecItemTypeId)
            {
                ItemType t = s.State.FindItemType(id);
                if (t != null)
                    rsp.infoList.Add(new DictItemInfo { itemTypeId = t.TypeId, itemName = t.Name, itemClass = t.Class, pngUrl = t.Url, itemDesc = "", reverse4 = "", reverse5 = "", reverse6 = "" });
            }
            TorpedoItemInfos(s.State, req, rsp);
            foreach (uint id in req.vecItemTypeId)
            {
                SkillType t = State.SkillTypeOf(id);
                if (t != null) rsp.infoList.Add(new DictItemInfo { itemTypeId = id, itemName = t.Name, pngUrl = t.Icon, itemDesc = "", buyPrice = t.Price, buyCurrencyType = 1, reverse4 = "", reverse5 = "", reverse6 = "" });
            }
            if (req.vecItemTypeId.Contains(State.ExchangeItem)) rsp.infoList.Add(ExchangeItemInfo());
            s.Send(MsgType.QUERY_ITEM_INFO_BATCH_RESPONSE, rsp);
        }

        // Error codes the client's error table knows: an item the player does not hold, a wrong
        // verify code, too few coins carried or stored, a wrong storehouse password.
        private const int NoSuchItem = 115, WrongCode = 114, TooFewCoins = 110, TooFewStored = 111, WrongBankPassword = 112;

        private static void Error(Session s, int code)
        {
            s.Send(MsgType.ERROR_RESPONE, new ErrorRespone { error_code = code });
        }

        // A verify code for the phone that a phone fare card is used for, printed on the console.
        private static void VerifyCode(Session s, byte[] data)
        {
            VerifyCodeRequest req = Read<VerifyCodeRequest>(data);
            s.State.NewCode("phone fare", req.msisdn);
            s.Send(MsgType.VERIFY_CODE_RESPONE, new VerifyCodeRespone { uin = Uin(s) });
        }

        // A phone fare card goes to the phone whose verify code came with it.
        private static void UseTelFare(Session s, byte[] data)
        {
            UseTelFareItemRequest req = Read<UseTelFareItemRequest>(data);
            if (!s.State.UseCode("phone fare", req.msisdn, req.verify_code.ToString())) Error(s, WrongCode);
            else if (!s.State.UseItem(Uin(s), req.item_id)) Error(s, NoSuchItem);
            else s.Send(MsgType.USE_TEL_FARE_ITEM_RESPONE, new UseTelFareItemRespone { uin = Uin(s), item_typeid = req.item_typeid });
        }

        // Goods go to the address given.
        private static void UseObject(Session s, byte[] data)
        {
            UseObjectItemRequest req = Read<UseObjectItemRequest>(data);
            if (!s.State.UseItem(Uin(s), req.item_id)) Error(s, NoSuchItem);
            else
            {
                Console.WriteLine("goods " + req.item_typeid + " to " + req.consignee + ", " + req.address + ", " + req.phone);
                s.Send(MsgType.USE_OBJECT_ITEM_RESPONE, new UseObjectItemRespone { uin = Uin(s), item_typeid = req.item_typeid });
            }
        }

        // Coins go into the storehouse (flag 0) or come out of it (flag 1), no more than there are.
        private static void AccessBankCoin(Session s, byte[] data)
        {
            AccessBankCoinRequest req = Read<AccessBankCoinRequest>(data);
            uint stored = s.State.BankCoin(Uin(s));
            if (req.flag == 0 && req.coin_num > s.Account.Coin) { Error(s, TooFewCoins); return; }
            if (req.flag == 1 && req.coin_num > stored) { Error(s, TooFewStored); return; }
            s.Account.Coin += req.flag == 0 ? -req.coin_num : req.coin_num;
            s.State.SetBankCoin(Uin(s), req.flag == 0 ? stored + req.coin_num : stored - req.coin_num);
            s.Send(MsgType.ACCESS_BANK_COIN_RESPONE, new AccessBankCoinRespone { uin = Uin(s), coin = (uint)s.Account.Coin, bank_coin = s.State.BankCoin(Uin(s)) });
        }

        // The storehouse password changes when the old one given is right.
        private static void ModifyBankPassword(Session s, byte[] data)
        {
            ModifyBankPassWdRequest req = Read<ModifyBankPassWdRequest>(data);
            if (req.old_passwd != s.State.BankPassword(Uin(s))) { Error(s, WrongBankPassword); return; }
            s.State.SetBankPassword(Uin(s), req.new_passwd);
            s.Send(MsgType.MODIFY_BANK_PASSWD_RESPONE, new ModifyBankPassWdRespone { uin = Uin(s) });
        }
    }
}
