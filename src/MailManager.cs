/*
 * Drives the mail flow between the UI, the network classes and DataMail. Each Send method creates
 * a request through ReqmsgBase.getNewItem, and the receive classes call back into the On methods.
 * Those methods update DataMail, raise UI events and refresh the mail button red dot, which is lit
 * whenever DataMail holds at least one mail.
 */
using System.Collections.Generic;
using FishStructs;
using QWData;
using ValbeRo;
using DaldaDor;
using HideModule.codegen;
using UnityEngine.UI;


public partial interface IMailManager
{
    
}

public class MailManager : ManagerBase<MailManager, IMailManager>, IMailManager
{
    /// <summary>
    /// Result codes for a reward claim as compared in OnRecvMailRewardRsp: -1 is fail, 1 is
    /// success, and 0 means there was nothing to claim.
    /// </summary>
    enum MailRewardResult
    {
        Fail    = -1,
        Success = 1,
        NoneReward = 0
    }

 
    [Codegen]
    public void SendMailListReq()
    {
        ValbeRo.ReqmsgBase.getNewItem<ReqMailList>().req();
    }

    [Codegen]
    public void SetMailList(List<NewMailInfo> mailList)
    {
        // The full list replaces the cache: it is cleared first, then filled in the server's
        // order.
        DataMail.instance.clear();
        int count = mailList.Count;
        for (int i = 0; i < count; ++i)
        {
            MailItem info = new MailItem();
            info.mailId = mailList[i].mail_id;
            info.senderName = mailList[i].sender_name;
            info.title = mailList[i].title;
            info.mailType = mailList[i].mail_type;
            info.sendTime = mailList[i].send_time;
            DataMail.instance.AddMail(info);
        }
        // The event carries no data, so listeners of recvMailList have to read the list from
        // DataMail.
        EventSystem.sendEvent(Event_UI.recvMailList);
        RedDotManager.instance.SendEvent(RedDotType.MailButton, DataMail.instance.GetMailCount() > 0, 0, RedDotGroup.Mail);
    }

    [Codegen]
    public void SendMailRewardReq(int mailId)
    {
        ValbeRo.ReqmsgBase.getNewItem<ReqMailReward>().req(mailId);
    }

    [Codegen]
    public void OnRecvMailRewardRsp(int result)
    {
        switch (result)
        {
            case (int)MailRewardResult.Fail:
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
                MessageNotify.instance.showNotify(130334);
                break;
            case (int)MailRewardResult.Success:
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
                MessageNotify.instance.showNotify(130389);
                break;
            case (int)MailRewardResult.NoneReward:
                break;
        }
        // Runs for every result, unknown codes included, so the list is fetched again from the
        // server after any claim attempt.
        SendMailListReq();
    }

    [Codegen]
    public void SendReadMailReq(uint mailID)
    {
        ValbeRo.ReqmsgBase.getNewItem<ReqReadMail>().req(mailID);
    }

    [Codegen]
    public void OnRecvReadMailRsp(CurrentMailInfo info)
    {
        EventSystem.sendEvent(Event_UI.recvReadMail, info);
    }


    [Codegen]
    public void OnRecvNewMail(List<NewMailInfo> mailList)
    {
        // Each mail is inserted at the front, so a batch [A, B] ends up as B, A ahead of the older
        // mail. No recvMailList event is raised here; only the red dot is refreshed.
        for (int i = 0; i < mailList.Count; i++)
        {
            MailItem info = new MailItem();
            info.mailId = mailList[i].mail_id;
            info.senderName = mailList[i].sender_name;
            info.title = mailList[i].title;
            info.mailType = mailList[i].mail_type;
            info.sendTime = mailList[i].send_time;
            DataMail.instance.InsertMail(info);
        }

        RedDotManager.instance.SendEvent(RedDotType.MailButton, DataMail.instance.GetMailCount() > 0, 0, RedDotGroup.Mail);
    }
}
