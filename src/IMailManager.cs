/*
 * Mail contract that pairs Send requests with OnRecv handlers. List, reward and read requests each
 * have a response entry point, and new mail arrives through OnRecvNewMail.
 */
using System.Collections.Generic;
using ValbeRo;
using QWData;
using FishStructs;

public partial interface IMailManager
{
    void SendMailListReq();
    void SetMailList(List<NewMailInfo> mail_list);
    /// <summary>
    /// mailId is an int here, while SendReadMailReq takes a uint mailID.
    /// </summary>
    void SendMailRewardReq(int mailId);
    void OnRecvMailRewardRsp(int result);
    void SendReadMailReq(uint mailID);
    void OnRecvReadMailRsp(CurrentMailInfo info);
    void OnRecvNewMail(List<NewMailInfo> mail_list);
}
