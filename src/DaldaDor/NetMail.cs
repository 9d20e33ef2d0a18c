/*
 * Turns mail network messages into MailManager calls and builds the matching outgoing requests.
 * Each request class fills a message with the current user's uin, plus a mail id where needed, and
 * sends it to the game server. Each receive class parses msgdata into its response type in onRecv
 * and forwards the result to MailManager.instance. The list request shows the wait window and the
 * list response hides it again, so those two work as a pair.
 */
using QWData;
using ValbeRo;
using FishStructs;
using HideModule.codegen;

namespace DaldaDor
{
    public class RecvMailList: RecvmsgBase
    {
        [Codegen]
        public RecvMailList()
        {}
        
        [Codegen]
        protected override bool onRecv()
        {
            // Hidden before the null check so the wait window opened by ReqMailList.req also
            // closes when the response carries no list.
            WaitWindow.instance.hide();
            NewMailListRespone rsp = new NewMailListRespone(msgdata);
            if (rsp.mail_list == null)
            {
                // A missing list returns false without calling SetMailList, so the mail already
                // cached in DataMail stays as it was.
                return false;
            }
            MailManager.instance.SetMailList(rsp.mail_list);
            return true;
        }
    }

    public class RecvNewMail:RecvmsgBase
    {
        [Codegen]
        public RecvNewMail()
        {
        }
        [Codegen]
        protected override bool onRecv()
        {
            NewMailNotify rsp = new NewMailNotify(msgdata);
            // New mail is added to the cached list rather than replacing it; see
            // MailManager.OnRecvNewMail.
            MailManager.instance.OnRecvNewMail(rsp.mail_list);
            return true;
        }
    }
    
    public class RecvMailReward: RecvmsgBase
    {
        [Codegen]
        public RecvMailReward()
        {}
        
        [Codegen]
        protected override bool onRecv()
        {
            ReceiveMailRewardRespone rsp = new ReceiveMailRewardRespone(msgdata);
            MailManager.instance.OnRecvMailRewardRsp(rsp.result);
            return true;
        }
    }
    
    public class RecvReadMail: RecvmsgBase
    {
        [Codegen]
        public RecvReadMail()
        {}
        
        [Codegen]
        protected override bool onRecv()
        {
            ReadNewMailRespone rsp = new ReadNewMailRespone(msgdata);
            // Copied into a CurrentMailInfo with int amounts, which is the object passed on with
            // the read-mail UI event.
            var info = new CurrentMailInfo();
            info.id = (int)rsp.mail_id;
            info.coin = (int)rsp.coin;
            info.money = (int) rsp.money;
            info.ticket = (int) rsp.ticket;
            info.content = rsp.content;
            info.items = rsp.items;
            MailManager.instance.OnRecvReadMailRsp(info);
            return true;
        }
    }

    public class ReqMailList : ReqmsgBase
    {
        /// <summary>
        /// The uin is read once, when this request object is built, and stored in msg; req later
        /// sends that stored msg through send(server) with no message argument.
        /// </summary>
        public ReqMailList()
        {
            NewMailListRequest req = new NewMailListRequest();
            req.uin = DataUser.instance.uin;
            msg = req;
        }

        [Codegen]
        public void req()
        {
            WaitWindow.instance.show(10f);
            send(SEVER_TYPE.GAME_SERVER);
        }
        
    }
    
    public class ReqMailReward : ReqmsgBase
    {
        [Codegen]
        public ReqMailReward()
        {}
        
        [Codegen]
        public void req(int mailId)
        {
            ReceiveMailRewardRequest msg = new ReceiveMailRewardRequest();
            msg.uin = DataUser.instance.uin;
            msg.mail_id = (uint)mailId;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
    
    public class ReqReadMail : ReqmsgBase
    {
        [Codegen]
        public ReqReadMail()
        {}
        
        [Codegen]
        public void req(uint mailID)
        {
            ReadNewMailRequest req = new ReadNewMailRequest();
            req.uin = DataUser.instance.uin;
            req.mail_id = mailID;
            send(req, SEVER_TYPE.GAME_SERVER);
        }
    }
    
}
