/*
 * Mail window that subscribes to the mail-list and read-mail events each time it is shown, then
 * asks MailManager for the list. A list reply rebuilds the table from DataMail, or swaps in an
 * empty-mailbox notice when there are no mails. A read reply is handed to the MailInfoPanel
 * component on the info child.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using DaldaDor;
using DG.Tweening;

public class MailPanel : WindowBase
{
    private GameObject goNonMailNotify;
    private GameObject goMailInfoPanel;
    private UITable _tableList;

    protected override void onAwake()
    {
        base.onAwake();
        goNonMailNotify = _window.FindChild("NonMailNotify").gameObject;
        goMailInfoPanel = _window.FindChild("MailInfoPanel").gameObject;
        _tableList = UITools.findChild<UITable>(_window, "MailList/Content", false);
        _tableList.SetItemPrefab("UIItem/MailItem", "MailItem");
    }

    protected override void onShow()
    {
        base.onShow();
        register(Event_UI.recvReadMail, ReadMail);
        register(Event_UI.recvMailList, RefreshUI);
        MailManager.instance.SendMailListReq();
    }

    private void RefreshUI(int id, object param)
    {
        // The table is cleared first so that entries from an earlier refresh do not stay on screen
        // when the new list is shorter or empty.
        _tableList.Clear();
        MailItem[] mailItems = QWData.DataModule<QWData.DataMail>.instance.GetMailList();
        if(mailItems.Length == 0) 
        {
            _tableList.gameObject.SetActive(false);
            goNonMailNotify.SetActive(true);
        }
        else
        {
            goNonMailNotify.SetActive(false);
            _tableList.gameObject.SetActive(true);
            _tableList.ShowTable(mailItems, false);
        }
    }

    private void ReadMail(int id , object param)
    {
        // param is cast directly, so a payload of any other type throws. If the MailInfoPanel
        // component is missing, the mail is simply not displayed.
        CurrentMailInfo mailInfo = (CurrentMailInfo)param;
        MailInfoPanel mailInfoPanel = goMailInfoPanel.GetComponent<MailInfoPanel>();
        if(mailInfoPanel != null)
        {
            mailInfoPanel.ShowMailInfo(mailInfo);
        }
    }
}
