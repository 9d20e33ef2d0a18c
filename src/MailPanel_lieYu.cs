/*
 * Variant mail window whose list entries share a ToggleGroup found on the same Content object as
 * the table. When shown, it subscribes to the list and read events and requests the list. A list
 * reply fills the table and toggles the empty notice; on a non-empty list it also selects the
 * first entry and requests reading it. Read replies go to the MailInfoPanel_lieYu component.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using DaldaDor;
using DG.Tweening;

public class MailPanel_lieYu : WindowBase
{
    private GameObject goNonMailNotify;
    private GameObject goMailInfoPanel;
    private ToggleGroup _toggleGroup;

    private UITable _tableToggle;

    protected override void onAwake()
    {
        base.onAwake();
        goNonMailNotify = _window.FindChild("NonMailNotify").gameObject;
        goMailInfoPanel = _window.FindChild("MailInfoPanel").gameObject;
        _toggleGroup     = UITools.findChild<ToggleGroup>(_window, "MailList/Content", false);
        _tableToggle = UITools.findChild<UITable>(_window, "MailList/Content", false);
        _tableToggle.SetItemPrefab("UIItem/MailItem", "MailItem");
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

        List<MailItem> mailItems = QWData.DataModule<QWData.DataMail>.instance.GetMailList().ToList();
        // Every item gets the shared group before ShowTable runs, so the entries act as one
        // exclusive selection.
        foreach (var item in mailItems)
		{
			item.toggleGroup = _toggleGroup;
		}
        
        // This is called before the empty check, so it receives zero items when the list is empty.
        _tableToggle.ShowTable(mailItems.ToArray(), false);

        if(mailItems.Count == 0)
        {
            goNonMailNotify.SetActive(true);
            _tableToggle.gameObject.SetActive(false);
            return;
        }
        goNonMailNotify.SetActive(false);
        _tableToggle.gameObject.SetActive(true);
        // Default selection: with mails [A, B], A is marked selected and its mailId is sent in a
        // read request.
        var mail = mailItems[0];
        mail.isSelected = true;
        MailManager.instance.SendReadMailReq(mail.mailId);
    }

    private void ReadMail(int id , object param)
    {
        CurrentMailInfo mailInfo = (CurrentMailInfo)param;
        MailInfoPanel_lieYu mailInfoPanel = goMailInfoPanel.GetComponent<MailInfoPanel_lieYu>();
        if(mailInfoPanel != null)
        {
            mailInfoPanel.ShowMailInfo(mailInfo);
        }
    }
}
