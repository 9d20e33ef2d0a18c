// Stand-in server: the mailbox (list, reading a mail, taking what it brings) and the backpack.
using System;
using System.Collections.Generic;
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

        // A mail the player does not have reads as empty.
        private static void ReadMail(Session s, byte[] data)
        {
            ReadNewMailRequest req = Read<ReadNewMailRequest>(data);
            Mail m = s.State.Mails(Uin(s)).Find(x => x.Id == req.mail_id) ?? new Mail { Id = req.mail_id, Content = "" };
            s.Send(MsgType.READ_NEWMAIL_RESPONE, new ReadNewMailRespone { mail_id = m.Id, content = m.Content, coin = m.Coin, ticket = m.Ticket, money = m.Money, items = m.Items });
        }

        // Taking a mail removes it: 1 with what it brought added to the player, 0 when it brought
        // nothing, -1 when the player has no such mail.
        private static void MailReward(Session s, byte[] data)
        {
            ReceiveMailRewardRequest req = Read<ReceiveMailRewardRequest>(data);
            List<Mail> mails = s.State.Mails(Uin(s));
            Mail m = mails.Find(x => x.Id == req.mail_id);
            ReceiveMailRewardRespone rsp = new ReceiveMailRewardRespone { result = -1, items = "" };
            if (m != null)
            {
                mails.Remove(m);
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
            if (m.Coin != 0) s.Send(MsgType.ACCOUNTRESPONE, new AccountRespone { uin = Uin(s), type = (uint)AccountRespone.ENUM_TYPE.ENUM_COIN, number = (uint)s.Account.Coin });
            if (m.Items.Length > 0) PackageInfo(s, null);
        }

        // The player's items with their counts.
        private static void PackageInfo(Session s, byte[] data)
        {
            protoPackageInfoResponse rsp = new protoPackageInfoResponse();
            foreach (Item i in s.State.Items(Uin(s)))
                rsp.packageList.Add(new PackageInfo { itemId = i.Id, itemTypeId = i.Type.TypeId, num = i.Num, url = i.Type.Url, itemClass = i.Type.Class, reverse3 = i.Type.Name, reverse4 = "" });
            s.Send(MsgType.PACKAGE_INFO_RESPONSE, rsp);
        }

        // The kinds of item asked for that the server knows.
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
            s.Send(MsgType.QUERY_ITEM_INFO_BATCH_RESPONSE, rsp);
        }
    }
}
